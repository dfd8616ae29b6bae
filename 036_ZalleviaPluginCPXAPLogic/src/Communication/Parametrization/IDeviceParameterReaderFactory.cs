// Creates the parameter reader of an ENGP device (implemented by EngpParameterReaderFactory).
using Zallevia.Engp.Workflows;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Parametrization
{
    public interface IDeviceParameterReaderFactory
    {
        IDeviceParameterReader CreateDeviceParameterReader(IEngpDevice engpDevice);
    }
}
