// The force data refresh the vacuum and process data pages call after a force command.
using System.Threading.Tasks;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ProcessData
{
    public interface IForceModeManager
    {
        Task ReadAndUpdateSingleDeviceForceDataAsync(IApDevice apDevice);
    }
}
