namespace Zallevia.ProductDefinition.EngpXmlHandling.Enumerations
{
    /// <summary>
    /// Defines an enum, that is used to distinguish between decimal- or hexadecimal-type numbers
    /// </summary>
    internal enum NumberType
    {
        /// <summary>
        /// Decimal number
        /// </summary>
        Decimal,

        /// <summary>
        /// Hexadecimal number
        /// </summary>
        Hexadecimal
    }
}
