using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.ToolService
{
#if false // Repeats the messenger's own INeedMessenger (Zallevia.Tool.Sdk.Messenger.Interfaces, 070), which the same files import; that one is built.
    /// <summary>
    /// Implemented by parts that get the messenger injected through the setter.
    /// </summary>
    public interface INeedMessenger
    {
        IMessenger Messenger { get; set; }
    }
#endif

    public interface INeedInitialise
    {
        void Initialise();
    }

    /// <summary>
    /// Base contract for tool services; the injected members are set before Initialise.
    /// </summary>
    public interface IService : INeedMessenger, INeedInitialise
    {
        IHostServicesProvider HostServicesProvider { get; set; }
        ITranslationContainer TranslationContainer { get; set; }
    }
}
