/*
 * Where a moved row goes relative to its target row.
 */
namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ExtendedProcessData
{
    public enum InsertionPosition
    {
        Before,
        After
    }
}
