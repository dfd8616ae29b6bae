namespace Zallevia.ProductDefinition.Interfaces.ProductMetaInfos
{
    /// <summary>
    /// A name and value pair of product meta information prepared for display.
    /// </summary>
    public interface IDisplayInformation
    {
        /// <summary>
        ///     Gets the name of the information to display.
        /// </summary>
        string Name { get; }

        /// <summary>
        ///     Gets the string representation of the value of the information to display.
        /// </summary>
        string ValueText { get; }
    }
}
