/*
 * Uploads a file from the device with a progress dialog. Upload sets the file number and runs
 * Execute; OnWork then runs CheckReplacementTableWorker and UploadFileWorker in turn and keeps the
 * uploaded stream. The path overload writes that stream to a file. Async calls and global
 * value-changed events are suspended in OnWork and resumed in OnRunWorkerCompleted, which also
 * reports errors by type and runs Cancel after a cancelled run.
 */
using System.IO;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    public class FileUpload : ProgressedFileTransfer
    {
        private FileNumber m_FileNumber;
        private Stream m_Stream;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <param name="owner"></param>
        /// <param name="commManager"></param>
        public FileUpload(IEditorServiceProvider serviceProvider, IWin32Window owner, CMAXCommManager commManager) : base(serviceProvider, owner, commManager) { }

        /// <summary>
        /// P_DialogText
        /// </summary>
        protected override string DialogText
        {
            get {
                // Depends on m_FileNumber, which Upload sets before Execute.
                if (m_FileNumber == FileNumber.TestData) return "Upload Testfile";
                else if (m_FileNumber == FileNumber.TraceData) return "Upload TraceData";
                else return "Upload file";
            }
        }

        protected override string DialogCaption {
            get {
                return "Upload";
            }
        }

        protected override bool IsProgressBarNeeded
        {
            get { return true; }
        }

        protected override bool SupportCancel
        {
            get { return true; }
        }

        protected override void OnWork(DoWorkEventArgs e) {
            SuspendAsyncCalls();
            CMAXCommManager.GlobalVariables.SuspendValueChangedEvents();

            var workerCheckRepTable = new CheckReplacementTableWorker(CMAXCommManager, ServiceProvider, this);
            // The replacement table check runs first; UploadFileWorker then uses
            // ProgressedFileTransfer.ReplacementTable.
            workerCheckRepTable.Execute(e);

            var worker = new UploadFileWorker(m_FileNumber, ProgressedFileTransfer.ReplacementTable, CMAXCommManager, ServiceProvider, this);
            worker.Execute(e);
            m_Stream = worker.Stream;

        }

        protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            // Communication errors are only logged, CBUS control char errors show a message box,
            // and all others are logged and shown in the error dialog.
            if(e.Error != null)
            {
                if (e.Error is CommunicationMethodExecutionException)
                {
                    ProgressedAction.log.Error("File upload aborted because of communication error.", e.Error);
                }else if (e.Error is TestCBUSControlCharException){
                    ServiceProvider.SendCommand("ShowMessageBoxCommand", new MessageBoxCommandEventArgs(Translations.MessageBoxFileTransferNotPossibleText.ID, Translations.MessageBoxFileTransferNotPossibleTitle.ID, MessageBoxIcon.Error));
                }
                else
                {
                    ProgressedAction.log.Log(Zallevia.Common.Logging.LogLevel.Error, "FileUpload ended with exception.", e.Error);
                    CMAXCommManager.ShowErrorDialog(string.Format(CultureInfo.InvariantCulture, Translations.ErrorDialogFileUpload.TranslatedMsg, e.Error.Message), e.Error);
                }
            }
            
            // Cancel and resuming follow the error handling whether or not an error occurred.
            if (e.Cancelled) CMAXCommManager.ExecuteSyncMethodExtended("Cancel");
            CMAXCommManager.GlobalVariables.ResumeValueChangedEvents();
            ResumeAsyncCalls();
        }

        /// <summary>
        /// Uploads the file from the connected device and returns the stream.
        /// </summary>
        /// <param name="fileNumber"></param>
        public Stream Upload(FileNumber fileNumber)
        {
            // Returns null without uploading when CheckFileTransfer refuses.
            if (!CheckFileTransfer()) return null;

            m_FileNumber = fileNumber;
            Execute();
            return m_Stream;
        }

        /// <summary>
        /// Uploads the file from the connected device.
        /// </summary>
        /// <param name="fileNumber"></param>
        /// <param name="path"></param>
        public bool Upload(FileNumber fileNumber, string path)
        {
            Stream stream = Upload(fileNumber);
            Stream fileStream = null;
            BinaryReader reader = null;
            BinaryWriter writer = null;
            try {
                // Returning false still runs the finally block, which then finds nothing to close.
                if (stream == null) return false;
                fileStream = File.Create(path);
                reader = new BinaryReader(stream);                
                writer = new BinaryWriter(fileStream);
                // Reads (int)stream.Length bytes from the stream's current position in one call
                // and writes them to the new file.
                writer.Write(reader.ReadBytes((int)stream.Length));
                writer.Flush();
                return true;
            }
            catch (System.Exception ex) {
                // Any failure here, File.Create included, is wrapped in a FileTransferException
                // naming the path.
                throw new FileTransferException(string.Format(CultureInfo.InvariantCulture, "\n\nCan't write upload file: {0}", path), ex);
            }
            finally {
                // The uploaded stream is closed in every case, so this overload never hands it to
                // the caller.
                if (stream != null) { stream.Close(); }
                if (fileStream != null) { fileStream.Close(); }
                if (writer != null) { writer.Close(); }
                if (reader != null) { reader.Close(); }
            }
        }
    }
}
