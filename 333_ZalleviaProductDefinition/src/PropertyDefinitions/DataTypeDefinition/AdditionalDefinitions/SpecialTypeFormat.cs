namespace Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions
{
    /// <summary>
    /// None is 0, so an unset value means no special format.
    /// </summary>
    public enum SpecialTypeFormat
    {
        None = 0,
        Password, 
        IpAddress
    }
}
