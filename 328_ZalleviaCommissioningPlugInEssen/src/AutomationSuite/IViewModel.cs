/*
 * View model contract that raises property change notifications and carries a messenger, a context
 * key and an online flag. Its availability state is set through SetAvailable and SetUnavailable.
 * Its initialize, suspend, resume and dispose tasks mirror the view container lifecycle.
 */
namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite
{
  using Zallevia.Commissioning.Common.Interfaces.Messenger;

  using System.ComponentModel;
  using System.Threading.Tasks;

  public interface IViewModel : INotifyPropertyChanged
  {
    bool IsOnline { get; set; }

    IMessenger Messenger { get; set; }

    string ContextKey { get; set; }

    bool IsActivated { get; }

    string IsAvailableMessage { get; }

    string IsAvailableTitle { get; }

    bool IsAvailable { get; }

    bool IsDisplayed { get; }

    Task InitializeAsync();

    Task<bool> SuspendAsync();

    Task<bool> ResumeAsync();

    Task DisposeAsync();

    void SetUnavailable(string title, string message);

    void SetAvailable();

    void ClipboardChanged();
  }
}
