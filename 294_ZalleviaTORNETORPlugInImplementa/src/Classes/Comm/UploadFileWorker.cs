/*
 * Runs a file upload as a worker that reports progress. DoWork first probes the file transfer
 * status and refuses to start if a transfer is already running, noting whether the status method
 * is available. It then builds a FileUploadCommunicationMethod for the chosen file and replacement
 * table, runs it while relaying progress, and keeps the resulting stream.
 */
using System.IO;

using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    public class UploadFileWorker
        : FileTransferWorker
    {
        readonly FileNumber m_FileNumber;
        /// <summary>
        /// The replacement table is stored as given and passed to the upload command.
        /// </summary>
        readonly byte[] m_ReplacementTable;
        /// <summary>
        /// Stays null until DoWork has run the upload command, so read Stream only after the work
        /// has finished.
        /// </summary>
        Stream m_Stream;

        public UploadFileWorker(FileNumber fileNumber, byte[] replacementTable, CMAXCommManager commManager, IEditorServiceProvider serviceProvider, ProgressedFileTransfer progressedFileTransfer)
            : base(commManager, serviceProvider, progressedFileTransfer)
        {
            m_FileNumber = fileNumber;
            m_ReplacementTable = replacementTable;
        }

        public override string DialogText
        {
            get
            {
                if (m_FileNumber == FileNumber.TestData)
                    return "Upload Testfile";
                else if (m_FileNumber == FileNumber.TraceData)
                    return "Upload TraceData";
                else
                    return "Upload file";
            }
        }

        public override bool IsProgressBarNeeded
        {
            get
            {
                return true;
            }
        }

        public Stream Stream
        {
            get
            {
                return m_Stream;
            }
        }

        protected override void DoWork(System.ComponentModel.DoWorkEventArgs e)
        {
            bool isFileTransferMethodSupported = false;
            FileTransferStatusResponse fileTransferStatusResponse = null;
            try
            {
                // Clearing the status first means that a read which never writes it leaves an
                // empty string rather than an earlier response.
                Params.Runtime.FileTransferStatus.Value = string.Empty;                
                // The error handlers are empty, so failures of the read are not reported here. A
                // thrown exception is caught below and only marks the method as unsupported.
                CommunicationInterfaceManager.Singleton.ExecuteMethodSync(CMAXCommManager.DeviceDescriptor,
                    CMAXCommManager.GetCommunicationMethod("ReadFileTransferStatus"),
                                                                          new SyncEventHandlers(null, EmptyErrorEventHandler, EmptyErrorEventHandler), 100);
                try
                {
                    // Support for the status method counts only when the status string parses
                    // without an ArgumentException.
                    fileTransferStatusResponse = new FileTransferStatusResponse(Params.Runtime.FileTransferStatus.Value);
                    isFileTransferMethodSupported = true;
                }
                catch (System.ArgumentException ex)
                {
                    ProgressWorker.log.Info("File Transfer Method not supported.", ex);
                }
            }
            catch (System.Exception ex)
            {
                ProgressWorker.log.Info("File Transfer Method not supported.", ex);
            }

            if (fileTransferStatusResponse != null)
            {
                if (fileTransferStatusResponse.IsFileTransferRunning)
                {
                    // Throwing here ends DoWork before the upload command is built or sent.
                    throw new System.ArgumentException("Running file transfer detected!");
                }               
            }

            string prefix = string.Empty;
            if (Params.Output[0].Entry0.Value == "IPC")
            {
                prefix = "!49";
            }
            FileUploadCommunicationMethod command = new FileUploadCommunicationMethod(prefix, SendReceiveMode, Params.CMAX.Configuration.ModulPosition.Value, 0, m_FileNumber, m_ReplacementTable, this, isFileTransferMethodSupported);

            // Progress events from the command reach ReportProgress through the Progress handler.
            CMAXCommManager.ExecuteSyncMethodExtended(command, Progress);

            m_Stream = command.Stream;
        }

        private void Progress(object sender, CallProgressEventArgs e)
        {
            // Progress is scaled by 100 and truncated toward zero, so 0.375 reports 37.
            ReportProgress((int)(e.Progress * 100));
        }

        private void EmptyErrorEventHandler(object sender, CallErrorEventArgs e)
        { }
    }
}
