using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.Common.Logging;
using Zallevia.Common.Translation;
using Zallevia.Common.Extension;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FileManagement;
    /// <summary>
    /// This class declares the base for all background workers, processing operations based on file transfer. 
    /// </summary>
    public abstract class ProgressedFileTransfer : ProgressedAction
    {
        private readonly CMAXCommManager m_CMAXCommManager;
       
        /// <summary>
        /// Records whether this instance suspended polling, so that polling suspended by someone
        /// else is not resumed here.
        /// </summary>
        private bool m_MustResume;


        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressedFileTransfer"/> class.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="owner">The owner.</param>
        /// <param name="commManager">The comm manager.</param>
        protected ProgressedFileTransfer(IEditorServiceProvider serviceProvider, IWin32Window owner, CMAXCommManager commManager)
            : base(serviceProvider, owner)
        {
            m_CMAXCommManager = commManager;
        }

        /// <summary>
        /// Gets the CMAX comm manager.
        /// </summary>
        /// <value>The CMAX comm manager.</value>
        protected CMAXCommManager CMAXCommManager
        {
            get
            {
                return m_CMAXCommManager;
            }
        }
        /// <summary>
        /// Shared by all transfers; set before a resumed flash from the stored file.
        /// </summary>
        public static byte[] ReplacementTable
        {
            get;
            set;
        }

        #region protected members

        /// <summary>
        /// Suspends the async calls.
        /// </summary>
        protected void SuspendAsyncCalls()
        {
            bool suspended = this.CMAXCommManager.CyclicAsyncCallsSuspended;
            if (!suspended)
            {
                this.CMAXCommManager.SuspendCyclicAsyncCalls();
                m_MustResume = true;
            }
            else
            {
                m_MustResume = false;
            }
        }

        /// <summary>
        /// Resumes the async calls.
        /// </summary>
        protected void ResumeAsyncCalls()
        {
            if (m_MustResume)
            {
                this.CMAXCommManager.ResumeCyclicAsyncCalls();
            }
        }

        /// <summary>
        /// Checks the file transfer.
        /// </summary>
        /// <returns></returns>
        protected bool CheckFileTransfer()
        {
            // On false a message box is shown here, so callers just return.
            if (!CMAXLogic.IsFileTransferPossible(this.ServiceProvider))
            {
                this.ServiceProvider.SendCommand("ShowMessageBoxCommand",
                                                     new MessageBoxCommandEventArgs(Translations.MessageBoxFileTransferNotPossibleText.ID,
                                                                                    Translations.MessageBoxFileTransferNotPossibleTitle.ID,
                                                                                    MessageBoxIcon.Error));

                return false;
            }
            return true;
        }

        #endregion protected members
    }
}
