using System.ComponentModel;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using IO = System.IO;
using CMAX = Zallevia.TORNETOR.PlugInImplementation.CMAX;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    /// <summary>
    /// Worker for checking the validation of the CMAX replacement table.
    /// </summary>
    public class CheckReplacementTableWorker : FileTransferWorker
	{
        /// <summary>
        /// Forces the download even if the current replacement table is valid.
        /// </summary>
        public static bool ForceDownload = true;

        /// <summary>
        /// Construktor for the CheckReplacementTableWorker.
        /// </summary>
        /// <param name="commManager">Communication manager.</param>
        /// <param name="serviceProvider">Service provider.</param>
        /// <param name="progressedFileTransfer">Progressed file transfer.</param>
        public CheckReplacementTableWorker(
            CMAXCommManager commManager, IEditorServiceProvider serviceProvider, 
            ProgressedFileTransfer progressedFileTransfer) 
            : base(commManager, serviceProvider, progressedFileTransfer) {
		}

        /// <summary>
        /// Gets the progress dialog text.
        /// </summary>
        /// <value>The progress dialog text.</value>
        public override string DialogText {
            // This literal is shown as the progress dialog text.
            get { return "Ersetzungstabelle"; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is progress bar needed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is progress bar needed; otherwise, <c>false</c>.
        /// </value>
        public override bool IsProgressBarNeeded {
            // Checks the device only when ForceDownload is false, so reading this property can run
            // a status read on the device.
            get { return IsReplacementTableInvalid(); }
        }

        /// <summary>
        /// Performs the worker specific task.
        /// </summary>
        /// <param name="e">Argument.</param>
        protected override void DoWork(DoWorkEventArgs e) {
            // The table is always generated, even when no download follows, so
            // ProgressedFileTransfer.ReplacementTable is set before the following file transfer
            // uses it.
            GenerateReplacementTableWorker worker = new GenerateReplacementTableWorker(CMAXCommManager, ServiceProvider, ProgressedFileTransfer);
            // Generate new substitution table and stream
            worker.Execute(e);
            ProgressedFileTransfer.ReplacementTable = worker.SubstitutionTable;

            if (IsReplacementTableInvalid()) {
                IO::Stream stream = worker.SubstitutionStream;
                // The generated stream is rewound because generating it leaves the position at its
                // end, and the download reads from the current position.
                stream.Seek(0, IO::SeekOrigin.Begin);
                DownloadFileWorker fileWorker = new DownloadFileWorker(FileNumber.SubstitutionFile, stream, CMAXCommManager, ServiceProvider, ProgressedFileTransfer);
                // Start File Transfer for substitution table
                fileWorker.Execute(e);

                // After the first download in the process, later checks ask the device for the
                // table status instead of downloading again.
                ForceDownload = false;
            }
        }

        /// <summary>
        /// Determines whether the replacement table is invalid.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if the replacement table is invalid; otherwise, <c>false</c>.
        /// </returns>
        private bool IsReplacementTableInvalid() {
            // Must be downloaded
            if (ForceDownload) {
                return true;
            }

            // This sync call fills Params.Runtime.ReplacementTableStatus, which the next line
            // reads.
            CMAXCommManager.ExecuteSyncMethodExtended("ReadReplacementTableStatus");
            return Params.Runtime.ReplacementTableStatus.Value == CMAX::CMAXVarsT.ReplacementTableStatusTypeEnum.Invalid;
        }
	}
}
