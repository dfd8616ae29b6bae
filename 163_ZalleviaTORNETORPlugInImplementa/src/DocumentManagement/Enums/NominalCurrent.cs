/*
 * Nominal current codes stored in a byte; Ampere8 uses 99, and International is an alias of
 * Ampere3.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums
{
    public enum NominalCurrent : byte
    {
        Undefined = 0,
        Ampere3 = 1,
        Ampere5 = 2,
        Ampere8 = 99,
        International = Ampere3,
    }
}
