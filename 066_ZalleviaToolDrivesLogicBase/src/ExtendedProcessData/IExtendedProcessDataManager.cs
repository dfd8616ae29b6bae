/*
 * Manager contract that adds only a read-only process channel configuration to IManager.
 */
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData;

namespace Zallevia.Tool.Drives.LogicBase.ExtendedProcessData
{
    public interface IExtendedProcessDataManager : IManager
    {
        IProcessChannelConfiguration ProcessChannelConfiguration { get; }
    }
}
