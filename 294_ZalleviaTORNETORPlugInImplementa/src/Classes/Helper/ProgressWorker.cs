/*
 * Base class for a unit of work run inside a ProgressedAction. It passes progress, text,
 * undefined-duration and message-box calls on to that action. The action forwards them to its
 * dialog if one exists and otherwise ignores them.
 */
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.Common.Logging;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper {
    public abstract class ProgressWorker {
        protected static readonly ILogger log = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

        private ProgressedAction m_ProgressedAction;
        private IEditorServiceProvider serviceProvider;

        public abstract bool IsProgressBarNeeded { get; }

        public abstract string DialogText { get; }

        protected abstract void DoWork(DoWorkEventArgs e);

        protected ProgressWorker(ProgressedAction progressedAction, IEditorServiceProvider serviceProvider) {
            m_ProgressedAction = progressedAction;
            this.serviceProvider = serviceProvider;
        }

        protected ProgressedAction ProgressedAction {
            get { return m_ProgressedAction; }
        }

        protected IEditorServiceProvider ServiceProvider {
            get { return serviceProvider; }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the provider's global variables are of another
        /// type; the same holds for Translations.
        /// </summary>
        protected ICMAXVarsT Params {
            get { return (ICMAXVarsT)serviceProvider.GlobalVariables; }
        }

        protected CMAXTranslationTable Translations {
            get { return (CMAXTranslationTable)serviceProvider.TransTable; }
        }

        public bool CancelPending {
            get { return this.ProgressedAction.CancelPending; }
        }

        protected void ReportProgress(int percentage) {
            this.ProgressedAction.ReportProgress(percentage);
        }

        protected void SetDialogText(string text) {
            this.ProgressedAction.SetDialogText(text);
        }

        public void SetDialogTranslationKey(string translationKey) {
            // Translates the key through the provider's table before passing it on, so the dialog
            // shows the translated text.
            this.ProgressedAction.SetDialogText(serviceProvider.TransTable.Translate(translationKey));
        }

        public void SetUndefinedDuration(int interval) {
            this.ProgressedAction.SetUndefinedDuration(interval);
        }

        public void StopUndefinedDuration() {
            this.ProgressedAction.StopUndefinedDuration();
        }

        protected DialogResult ShowMessageBox(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return this.ProgressedAction.ShowMessageBox(message, caption, buttons, icon);
        }

        /// <summary>
        /// Sets the dialog text and resets progress to 0 before DoWork, so each run starts from an
        /// empty bar and restarts the dialog clock.
        /// </summary>
        public void Execute(DoWorkEventArgs e) {
            log.Log(LogLevel.Verbose, "Execute progress worker.");
            this.ProgressedAction.SetDialogText(DialogText);
            ReportProgress(0);
            DoWork(e);
        }
    }
}
