/*
 * Sends one stream's content to the device under a CMAX file number and reports progress through
 * the worker. The constructors choose between a plain download, one with a given checksum, and one
 * that resumes at a given block. DoWork first reads the device's file transfer status and, when
 * that status can be read, aborts if it contradicts that choice. It then builds a
 * FileDownloadCommunicationMethod from the stream and ProgressedFileTransfer.ReplacementTable and
 * runs it synchronously. CheckReplacementTableWorker sets that replacement table before
 * FileDownload starts this worker.
 */
using System;
using System.ComponentModel;
using IO = System.IO;
using CMAX = Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    /// <summary>
    /// Worker class for downloading a CMAX file.
    /// </summary>
    public class DownloadFileWorker : FileTransferWorker
	{
		private readonly ulong m_Checksum;
        private readonly FileNumber m_FileNumber;
		private readonly IO::Stream m_FileStream;
		/// <summary>
		/// True only for the two checksum constructors; it selects the
		/// FileDownloadCommunicationMethod overloads that take m_Checksum.
		/// </summary>
		private readonly bool m_fixChecksum = false;
        /// <summary>
        /// Stays 0 unless the resuming constructor sets it, so a fresh download expects the device
        /// to report next block 0.
        /// </summary>
        private readonly int m_NextBlockNumber;
		/// <summary>
		/// True only through the resuming constructor, which chains through the checksum
		/// constructor, so it is always paired with m_fixChecksum.
		/// </summary>
		private readonly bool m_continueFileTransfer = false;

        public DownloadFileWorker(FileNumber fileNumber, string file, CMAXCommManager commManager, IEditorServiceProvider serviceProvider, ProgressedFileTransfer progressedFileTransfer) : base(commManager, serviceProvider, progressedFileTransfer) {
        	m_FileNumber = fileNumber;

            IO::StreamReader fileReader = null;
            try
            {
                fileReader = new IO::StreamReader(file);
                // The reader is closed in finally, which also closes its base stream, so the
                // file content is kept in a separate stream.
                m_FileStream = new IO::MemoryStream(IO::File.ReadAllBytes(file));
            }
            finally
            {
                if (fileReader != null)
                {
                    fileReader.Close();
                }
            }
        }

		/// <summary>
		/// Uses the caller's stream at its current position; the callers shown rewind it to the
		/// start before creating this worker.
		/// </summary>
		public DownloadFileWorker(FileNumber fileNumber, IO::Stream fileStream, CMAXCommManager commManager, IEditorServiceProvider serviceProvider, ProgressedFileTransfer progressedFileTransfer) : base(commManager, serviceProvider, progressedFileTransfer) {
        	m_FileNumber = fileNumber;
			m_FileStream = fileStream;
        }
        
		public DownloadFileWorker(FileNumber fileNumber, IO::Stream fileStream, ulong checksum, CMAXCommManager commManager, IEditorServiceProvider serviceProvider, ProgressedFileTransfer progressedFileTransfer) : this(fileNumber, fileStream, commManager, serviceProvider, progressedFileTransfer) {
        	m_Checksum = checksum;
        	m_fixChecksum = true;
        }
        
		public DownloadFileWorker(FileNumber fileNumber, IO::Stream fileStream, ulong checksum, int nextBlockNumber, CMAXCommManager commManager, IEditorServiceProvider serviceProvider, ProgressedFileTransfer progressedFileTransfer) : this(fileNumber, fileStream, checksum, commManager, serviceProvider, progressedFileTransfer) {
			m_NextBlockNumber = nextBlockNumber;
			m_continueFileTransfer = true;
        }
        
        /// <summary>
        /// Gets the DialogText
        /// </summary>
        public override string DialogText {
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
        /// Gets if the ProgressBar is needed.
        /// </summary>
        public override bool IsProgressBarNeeded {
            // Streams of 27 bytes or fewer run without a progress bar.
            get { return m_FileStream.Length > 27; }
        }

        /// <summary>
        /// Override this method to specify the work done by the worker
        /// when StartAsync is called.
        /// </summary>
        /// <param name="e">A DoWorkEventArgs that contains the event data.</param>
        protected override void DoWork(DoWorkEventArgs e) {
			try
			{
				// Cleared before the read so that a status left from an earlier transfer is not
				// parsed if this read does not set it.
				Params.Runtime.FileTransferStatus.Value = String.Empty;
	        	// Errors from the status read go to EmptyErrorEventHandler, so a device without
	        	// this method does not stop the download here.
	        	CommunicationInterfaceManager.Singleton.ExecuteMethodSync(
	            	CMAXCommManager.DeviceDescriptor, CMAXCommManager.GetCommunicationMethod("ReadFileTransferStatus"), new SyncEventHandlers((CallProgressEventHandler)null, EmptyErrorEventHandler, EmptyErrorEventHandler), 100);

				FileTransferStatusResponse response = null;
		        try 
				{
					// file transfer status read successful
					response = new FileTransferStatusResponse(Params.Runtime.FileTransferStatus.Value);
				} 
				catch (ArgumentException ex) 
				{
					// An unparsable status leaves response null, which skips the consistency
					// checks below.
					ProgressWorker.log.Info("File Transfer Method not supported.", ex);
				}
				if (response != null)
				{
					// A resume needs a transfer already running on the device and a fresh download
					// needs none; any mismatch aborts before data is sent.
					if (m_continueFileTransfer != response.IsFileTransferRunning) 
					{
						if (m_continueFileTransfer) 
						{
	                    	throw new ArgumentException("No running file transfer detected!");
						} 
						else 
						{
	                    	throw new ArgumentException("Running file transfer detected!");
						}
					}
					// Example: resuming with next block 12 while the device reports 11 throws.
					if (m_NextBlockNumber != response.NextBlockNumber) 
					{
						throw new ArgumentException("Wrong next block number!");
					}
				}
			}
			catch (ArgumentException) 
			{
				throw;
			}
			catch (Exception ex) 
			{
				//if this version of the firmware do not support the CBUS method
				ProgressWorker.log.Info("File Transfer Method not supported.", ex);
			}
			
			String datachannelPrefix = String.Empty;
			// When the first output entry reads IPC, the prefix !49 is passed to the method;
			// otherwise the prefix stays empty.
			if (Params.Output[0].Entry0.Value == "IPC")
			{
				datachannelPrefix = "!49";
			}
			FileDownloadCommunicationMethod method;
			// The overload follows the constructor used: a resume passes the checksum and the next
			// block, a fixed checksum passes only the checksum, and otherwise just the stream is
			// passed.
			if (m_fixChecksum) 
			{
				if (m_continueFileTransfer) 
				{
					method =
						new FileDownloadCommunicationMethod(
							datachannelPrefix, SendReceiveMode, Params.CMAX.Configuration.ModulPosition.Value, 0, m_FileNumber,
		                    ProgressedFileTransfer.ReplacementTable, this, m_FileStream, m_Checksum, m_NextBlockNumber);
				} 
				else 
				{
					method =
						new FileDownloadCommunicationMethod(
						    datachannelPrefix, SendReceiveMode, Params.CMAX.Configuration.ModulPosition.Value, 0, m_FileNumber,
		                    ProgressedFileTransfer.ReplacementTable, this, m_FileStream, m_Checksum);
				}
			} 
			else 
			{
				method =
					new FileDownloadCommunicationMethod(
						datachannelPrefix, SendReceiveMode, Params.CMAX.Configuration.ModulPosition.Value, 0, m_FileNumber,
                        ProgressedFileTransfer.ReplacementTable, this, m_FileStream);
			}
            // Runs the transfer synchronously on the worker's thread, with Progress forwarding
            // each progress callback.
            CMAXCommManager.ExecuteSyncMethodExtended(method, Progress);
        }

        private void Progress(object sender, CallProgressEventArgs e) {
			// Multiplies by 100 and casts to int, so a fraction such as 0.257 is reported as 25.
			ReportProgress((int)(e.Progress * 100));
        }
        /// <summary>
        /// Used only for the status read, where a failed call must not raise an error.
        /// </summary>
        private void EmptyErrorEventHandler(object sender, CallErrorEventArgs e) {
			// do nothing
        }
	}
}
