using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan
{
    /// <summary>
    /// Defines view of control command panel.
    /// </summary>
    public interface IControlView
    {
        /// <summary>
        /// Sets the progress to the given value.
        /// </summary>
        /// <param name="currentValue">The current value in percentage.</param>
        void SetProgressValue(double currentValue);

        /// <summary>
        /// Sets the control view to busy state.
        /// In busy state all controls are deactivated.
        /// </summary>
        /// <param name="busy">end busy state</param>
        void SetBusy(bool busy);

        /// <summary>
        /// This event is fired before a command is executed.
        /// </summary>
        /// <param name="command">the command to be executed</param>
        void BeforeCommand(Commands command);

        /// <summary>
        /// This event is fired before a command is executed.
        /// </summary>
        /// <param name="command">the command to be executed</param>
        void AfterCommand(Commands command);

        /// <summary>
        /// Gets or sets the service provider.
        /// </summary>
        IEditorServiceProvider ServiceProvider { get; set; }

        /// <summary>
        /// Sets the command handler.
        /// </summary>
        /// <param name="commandHandler">The command handler.</param>
        void SetCommandHandler(ICommandHandler commandHandler);
    }
}
