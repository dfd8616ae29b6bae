/*
 * Event data carrying every paste conflict as one array.
 */
namespace Zallevia.CoDeSys.Contract
{
    public interface ICdsPSPasteConflictEventArgs
    {
        ICdsPSPasteConflict[] Conflicts { get; }
    }
}
