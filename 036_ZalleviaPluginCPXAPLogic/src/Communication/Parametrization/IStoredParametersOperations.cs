// The stored-parameter commands of the parameter toolbar (implemented by StoredParametersOperations).
using System;
using System.Threading.Tasks;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization
{
    public interface IStoredParametersOperations
    {
        event EventHandler StateChanged;

        bool IsOperationsVisible();

        bool IsOperationsEnabled();

        string ButtonsTooltip();

        Task StoreParametersAsync();

        Task RestoreDefaultParametersAsync();

        Task DeleteStoredParametersAsync();
    }
}
