/*
 * Three access levels, whose underlying numbers 1 to 3 match the digit in each member name.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal enum AccessLevel
    {
        _1 = 1,
        _2 = 2,
        _3 = 3
    }
}
