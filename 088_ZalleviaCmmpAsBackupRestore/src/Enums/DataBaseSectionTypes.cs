/*
 * Section codes written to the parameter-type object to select a table.
 */
namespace Zallevia.CmmpAs.BackupRestore.Enums
{
    public enum DataBaseSectionTypes
    {
        BaseParameters    = 0x10,
        PositionSet       = 0x80,
        CamHeader         = 0x90,
        CamData           = 0xA0
    }
}
