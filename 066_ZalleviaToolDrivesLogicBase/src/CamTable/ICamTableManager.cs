/*
 * Manager contract that adds only a read-only collection of cam tables to IManager.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.LogicBase.CamTable
{
    public interface ICamTableManager : IManager
    {
        IEnumerable<ICamTable> CamTables { get; }
    }
}
