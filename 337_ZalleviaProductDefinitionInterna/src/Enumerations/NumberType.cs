/*
 * Tells decimal from hexadecimal numbers, with the fixed values 0 and 1.
 */
namespace Zallevia.ProductDefinition.InternalParametersHandling.Enumerations
{
    internal enum NumberType
    {
        Decimal = 0,
        Hexadecimal = 1
    }
}
