using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using File = System.IO.File;
using IO = System.IO;
using CMAX = Zallevia.TORNETOR.PlugInImplementation.CMAX;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    /// <summary>
    /// File download process
    /// </summary>
    public class FileDownload : ProgressedFileTransfer
	{
        private FileNumber m_FileNumber;
        private IO::Stream m_FileStream;
        /// <summary>
        /// Set to false in OnRunWorkerCompleted and reset to true at the start of each download,
        /// so every Download call reports only its own outcome.
        /// </summary>
        private bool result = true;

		/// <summary>
		/// Initializes a new instance of the <see cref="FileDownload"/> class.
		/// </summary>
		/// <param name="serviceProvider">Service provider.</param>
		/// <param name="owner">The owner dialog of this instance.</param>
		/// <param name="commManager">Communication manager.</param>
		public FileDownload(IEditorServiceProvider serviceProvider, IWin32Window owner, CMAXCommManager commManager) : base(serviceProvider, owner, commManager) {
		}
        
        /// <summary>
        /// Gets the progress form text.
        /// </summary>
        protected override string DialogText {
            get {
            	if (m_FileNumber == FileNumber.TestData)
            	{
				    return "Download Testfile";
				}
            	else if (m_FileNumber == FileNumber.Firmware)
            	{
				    return "Download Firmware";
				}
				return "Download file";
            }
        }

		/// <summary>
        /// Gets the progress form caption.
        /// </summary>
        protected override string DialogCaption {
            get { return "Download"; }
        }

		/// <summary>
		/// Determines whether the progress form is needed.
		/// </summary>
        protected override bool IsProgressBarNeeded 
		{
            // Each call builds new workers, and the replacement table check can query the device
            // when ForceDownload is false.
            get { return new CheckReplacementTableWorker(CMAXCommManager, ServiceProvider, this).IsProgressBarNeeded || new DownloadFileWorker(m_FileNumber, m_FileStream, CMAXCommManager, ServiceProvider, this).IsProgressBarNeeded; }
		}

		/// <summary>
		/// Refers whether the progress could be canceled.
		/// Return false because there is no possibility to cancel a File Download.
		/// </summary>
		protected override bool SupportCancel {
			get { return false; }
		}

		/// <summary>
		/// Starts the FileDownloadProgress.
		/// </summary>
		/// <param name="e">A DoWorkEventArgs that contains the event data.</param>
		protected override void OnWork(DoWorkEventArgs e) {
            // Async calls and value change events are paused for the whole transfer and resumed in
            // OnRunWorkerCompleted, which runs whether or not an error occurred.
            SuspendAsyncCalls();
            CMAXCommManager.GlobalVariables.SuspendValueChangedEvents();
            // Substitution table
        	CheckReplacementTableWorker checkReplacementTableWorker = new CheckReplacementTableWorker(CMAXCommManager, ServiceProvider, this);
        	// The replacement table must be checked and sent first, because the file download uses
        	// the table it leaves on this instance.
        	checkReplacementTableWorker.Execute(e);
            // File transfer
        	m_FileStream.Seek(0, IO::SeekOrigin.Begin);
        	// The stream is rewound before this worker is created, so a stream passed in at any
        	// position is always sent from its start.
        	DownloadFileWorker downloadFileWorker = new DownloadFileWorker(m_FileNumber, m_FileStream, CMAXCommManager, ServiceProvider, this);
        	downloadFileWorker.Execute(e);
		}
		
		protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e) {
            // Communication errors are only logged, a control character error shows a message box,
            // and any other error shows an error dialog.
            if (e.Error != null) {
            	result = false;
                if (e.Error is CommunicationMethodExecutionException) {
                    log.Error("File download aborted because of communication error.", e.Error);
                } else if (e.Error is TestCBUSControlCharException) {
                	ServiceProvider.SendCommand("ShowMessageBoxCommand", new MessageBoxCommandEventArgs(Translations.MessageBoxFileTransferNotPossibleText.ID, Translations.MessageBoxFileTransferNotPossibleTitle.ID, MessageBoxIcon.Error));
                } else {
                    log.Log(Zallevia.Common.Logging.LogLevel.Error, "File download ended with exception.", e.Error);
                    CMAXCommManager.ShowErrorDialog(String.Format(CultureInfo.InvariantCulture, Translations.ErrorDialogFileDownload.TranslatedMsg, e.Error.Message), e.Error);
                }
            }
			CMAXCommManager.GlobalVariables.ResumeValueChangedEvents();
			ResumeAsyncCalls();
		}

        /// <summary>
        /// File download process.
        /// </summary>
        /// <param name="fileNumber">File number.</param>
        /// <param name="path">File path.</param>
        public bool Download(FileNumber fileNumber, string path) {
        	IO::FileStream fileStream = null;
        	
            try {
            	// FileShare.Read lets other readers open the file during the download, and finally
            	// closes the stream after the synchronous Execute returns.
            	fileStream = new IO::FileStream(path, IO::FileMode.Open, IO::FileAccess.Read, IO::FileShare.Read);
            	return Download(fileNumber, fileStream);
            } finally {
            	if (fileStream != null) {
            		fileStream.Close();
            	}
            }
        }

        /// <summary>
        /// File download process.
        /// </summary>
        /// <param name="fileNumber">File number.</param>
        /// <param name="stream">File Stream.</param>
        public bool Download(FileNumber fileNumber, IO::Stream stream) {
        	// When CheckFileTransfer fails, nothing is stored or executed and false is returned.
        	if (!CheckFileTransfer())
        	{
        		return false;
        	}
            m_FileNumber = fileNumber;
			m_FileStream = stream;
        	
            result = true;
            Execute();
            // Execute runs the worker and completion handler before returning, so result already
            // holds the outcome.
            return result;
        }
	}
}
