namespace Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions
{
    /// <summary>
    /// None is 0, so an unset value means no special format.
    /// </summary>
    public enum SpecialTypeFormat
    {
        None = 0,
        Password, 
        IpAddress,

        // Compared against by the data model and its views (values not matched as text); no description sets them yet.
        Bitmask,
        Boolean,

        // The name the parameter views use for None.
        NotSpecialType = None
    }
}
