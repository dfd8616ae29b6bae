namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// How a number is written in a file.
    /// </summary>
    public enum NumberType
    {
        Decimal,
        Hexadecimal
    }
}
