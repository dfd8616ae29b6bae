// The connection string manager as the logic and the bootstrapper hold it.
namespace Zallevia.Plugin.CPX_AP.Logic.DeviceConnection
{
    public interface IConnectionStringManager : System.IDisposable
    {
        void Initialize();
    }
}
