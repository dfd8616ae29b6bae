/*
 * Supports checks an APDD string, and Create returns a parser for that string.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific
{
    internal interface IAPDDParserFactory
    {
        IAPDDParser Create(string apddString);

        bool Supports(string apddString);
    }
}
