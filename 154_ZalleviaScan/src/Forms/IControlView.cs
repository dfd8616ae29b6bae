/*
 * Describes a view that shows progress and a busy state, is told before and after a command runs,
 * and receives a command handler and a service provider.
 */
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Forms
{
    public interface IControlView
    {
        void SetProgressValue(double currentValue);
        void SetBusy(bool busy);
        void BeforeCommand(Commands command);
        void AfterCommand(Commands command);
        IEditorServiceProvider ServiceProvider { get; set; }
        void SetCommandHandler(ICommandHandler commandHandler);
    }
}
