/*
 * Base class for an operation whose OnWork runs either directly on the calling thread or on a
 * background worker behind a modal ProgressDialog, depending on IsProgressBarNeeded. In both cases
 * OnRunWorkerCompleted receives the outcome. Work turns abort, firmware-flash and communication
 * exceptions into a cancelled result that carries the exception. Progress, text and message-box
 * calls go to the dialog while one exists and are ignored without one. Dispose releases the
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Zallevia.Common.Logging;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper {
	public abstract class ProgressedAction : IDisposable {
		protected static readonly ILogger log = LoggerFactory.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.FullName);

		private bool disposed;
		/// <summary>
		/// Set only on the progress-bar path; while it is null, the forwarding methods do nothing.
		/// </summary>
		private ProgressDialog m_Dialog;
		private IWin32Window m_Owner;
		private IEditorServiceProvider m_ServiceProvider;

		#region Abstract members

		protected abstract string DialogCaption { get; }
		protected abstract string DialogText { get; }
		protected abstract bool IsProgressBarNeeded { get; }
		protected abstract bool SupportCancel { get; }

		protected abstract void OnWork(DoWorkEventArgs e);
		protected abstract void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e);

		#endregion

		protected ProgressedAction(IEditorServiceProvider serviceProvider, IWin32Window owner) {
			m_ServiceProvider = serviceProvider;
			m_Owner = owner;
		}

		~ProgressedAction() {
			Dispose(false);
		}

		protected IEditorServiceProvider ServiceProvider {
			get { return m_ServiceProvider; }
		}

		protected ICMAXVarsT Params {
			get { return (ICMAXVarsT)ServiceProvider.GlobalVariables; }
		}

		protected CMAXTranslationTable Translations {
			get { return (CMAXTranslationTable)ServiceProvider.TransTable; }
		}

		protected IWin32Window Owner {
			get { return m_Owner; }
		}

		public bool CancelPending {
			get {
				if (m_Dialog != null)
					return m_Dialog.CancellationPending;
				else
					return false;
			}
		}

		/// <summary>
		/// The null default leaves the dialog's warning label and height unchanged.
		/// </summary>
		protected virtual string WarningText {
			get { return null; }
		}

		/// <summary>
		/// Both paths block the caller until completion, because ShowDialog returns only after the
		/// dialog closes itself.
		/// </summary>
		protected void Execute() {
			// Dispatch depending on progress bar needed...
			if (IsProgressBarNeeded)
				ExecuteWithProgressBar();
			else
				ExecuteWithoutProgressBar();
		}

		/// <summary>
		/// An exception that Work converts stays in Result, with Cancel set and Error null; any
		/// other exception becomes Error.
		/// </summary>
		private void ExecuteWithoutProgressBar() {
			log.Log(LogLevel.Verbose, "Starting without progressbar.");

			var workEvents = new DoWorkEventArgs(null);
			Exception workException = null;
			try {
				Work(this, workEvents);
			} catch (Exception workExc) {
				workException = workExc;
			}

			var completedEvents = new RunWorkerCompletedEventArgs(workEvents.Result, workException, workEvents.Cancel);

			RunWorkerCompleted(this, completedEvents);
		}

		private void ExecuteWithProgressBar() {
			log.Log(LogLevel.Verbose, "Starting background worker async with progress bar.");

			// Create the dialog
			m_Dialog = new ProgressDialog {
				ServiceProvider = ServiceProvider,
				Text = DialogCaption,
				LabelText = DialogText,
				SupportCancel = SupportCancel,
				WarningText = WarningText,
				DoWorkMethod = Work,
				RunWorkerCompletedMethod = RunWorkerCompleted
			};

			// Open the dialog
			m_Dialog.ShowDialog(Owner);
		}

		/// <summary>
		/// Only the four listed exception types are converted. Others propagate to the worker or to
		/// ExecuteWithoutProgressBar.
		/// </summary>
		private void Work(object sender, DoWorkEventArgs e) {
			try {
				OnWork(e);
			} catch (FlashFirmwareException flame) {
				log.Log(LogLevel.Warning, String.Format(CultureInfo.InvariantCulture, "Execution aborted. {0}", flame.Message));
				e.Cancel = true;
				e.Result = flame;
			} catch (AbortException abe) {
				log.Log(LogLevel.Warning, String.Format(CultureInfo.InvariantCulture, "Execution aborted. {0}", abe.Message));
				e.Cancel = true;
				e.Result = abe;
			} catch (CommunicationMethodTimeoutException toe) {
				log.Log(LogLevel.Error, "Exception during Work execution", toe);
				e.Cancel = true;
				e.Result = toe;
			} catch (CommunicationMethodErrorException err) {
				log.Log(LogLevel.Error, "Exception during Work execution", err);
				e.Cancel = true;
				e.Result = err;
			}
		}

		private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			OnRunWorkerCompleted(e);
		}

		private delegate void SetDialogTextDelegate(string text);

		public void ReportProgress(int percentage) {
			log.Log(LogLevel.Verbose, String.Format(CultureInfo.InvariantCulture, "Reporting progress percentage {0}.", percentage));
			// Without a dialog the percentage is only logged.
			if (m_Dialog != null)
				m_Dialog.ReportProgress(percentage);
		}

		public void SetUndefinedDuration(int interval) {
			log.Log(LogLevel.Verbose, String.Format(CultureInfo.InvariantCulture, "Set undefined duration {0}.", interval));
			if (m_Dialog != null)
				m_Dialog.SetUndefinedDuration(interval);
		}

		public void StopUndefinedDuration() {
			log.Log(LogLevel.Verbose, "Stops undefined duration.");
			if (m_Dialog != null)
				m_Dialog.StopUndefinedDuration();
		}

		/// <summary>
		/// Re-invokes itself on the dialog's UI thread when called from the worker thread.
		/// </summary>
		public void SetDialogText(string text) {
			log.Log(LogLevel.Verbose, String.Format(CultureInfo.InvariantCulture, "Set label text {0} at dialog.", text));
			if (m_Dialog == null)
				return;
			if (m_Dialog.InvokeRequired) {
				m_Dialog.Invoke(new SetDialogTextDelegate(SetDialogText), new object[] { text });
			} else {
				m_Dialog.LabelText = text;
			}
		}

		/// <summary>
		/// Returns DialogResult.None when no dialog is shown.
		/// </summary>
		public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
			if (m_Dialog != null)
				return m_Dialog.ShowMessageBox(text, caption, buttons, icon);
			else
				return DialogResult.None;
		}

		#region IDisposable Members

		public void Dispose() {
			Dispose(true);

			// Unregister object for finalization.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposed flag turns repeat calls into no-ops. The finalizer passes false, so the
		/// dialog is released only through Dispose().
		/// </summary>
		private void Dispose(bool disposing) {
			// If diposing equals true, dispose all managed 
			// and unmanaged resources for the object.
			if (!disposed) {
				if (disposing) {
					if (m_Dialog != null) {
						(m_Dialog as Component).Dispose();
						m_Dialog = null;
					}
				}

				//  Note that this is not thread safe.
				//  Another thread could start disposing the object
				//  after the managed resources are disposed,
				//  but before disposed = true executes.
				//  For thread safety, use a lock around these
				//  operations, as well as in the methods that
				//  use the resources.
				disposed = true;
			}
		}

		#endregion IDisposable Members
	}
}
