/*
 * Manager contract that adds a read-only record table and transition table to IManager.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;

namespace Zallevia.Tool.Drives.LogicBase.RecordTable
{
    public interface IRecordTableManager : IManager
    {
        IRecordTable RecordTable { get; }

        ITransitionTable TransitionTable { get; }
    }
}
