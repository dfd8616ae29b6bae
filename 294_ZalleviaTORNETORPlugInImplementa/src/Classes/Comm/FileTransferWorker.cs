/*
 * Base for progress workers in file transfers: it keeps the CMAXCommManager, exposes its interface
 * mode and gives typed access to the owning ProgressedFileTransfer.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    public abstract class FileTransferWorker : ProgressWorker
    {
        private readonly CMAXCommManager m_CMAXCommManager;
        
        protected FileTransferWorker(CMAXCommManager commManager, IEditorServiceProvider serviceProvider, ProgressedFileTransfer progressedFileTransfer) : base(progressedFileTransfer, serviceProvider)
        {
            m_CMAXCommManager = commManager;
        }

        public SendReceiveInterfaceMode SendReceiveMode {
            get { return CMAXCommManager.SendReceiveMode; }
        }

        protected CMAXCommManager CMAXCommManager
        {
            get { return m_CMAXCommManager; }
        }

        protected ProgressedFileTransfer ProgressedFileTransfer
        {
            // A direct cast, so an action of another type throws InvalidCastException.
            get { return (ProgressedFileTransfer)ProgressedAction; }
        }
    }
}
