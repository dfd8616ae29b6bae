// Written for this build from its callers (the drive plug-in base and the plug-ins of tornetor_a/b/c override the
// factory and lifecycle members below): the first commit holds no declaration.
using System;

namespace Zallevia.TORNETOR.PlugInBase
{
    /// <summary>Kind of a line in the host's output window.</summary>
    public enum OutputMessageType
    {
        None, Detail, Info, Warning, Error, Failure, INFO = Info, ERROR = Error,
        Entry_Info, Entry_Warning, Entry_Error, Entry_Fatal
    }

    /// <summary>A line for the host's output window.</summary>
    public class OutputMessageEventArgs : EventArgs
    {
        public OutputMessageEventArgs(OutputMessageType type, string message)
        {
            Type = type;
            Message = message;
        }

        public OutputMessageType Type { get; private set; }

        public string Message { get; private set; }
    }

    /// <summary>
    /// A TORNETOR plug-in: it creates its managers (data, communication, GUI, print, logic and its own ones) and leads them
    /// through initialisation, opening, closing and exit; the host calls Initialize, Open, Close and Exit.
    /// </summary>
    public abstract class PlugIn
    {
        public IServiceProvider ServiceProvider { get; private set; }

        public DataManager DataManager { get; private set; }

        public CommManager CommManager { get; private set; }

        public GUIManager GUIManager { get; private set; }

        public PrintManager PrintManager { get; private set; }

        public Logic Logic { get; private set; }

        public ManagerBase[] CustomManagers { get; private set; }

        public bool IsOpen { get; private set; }

        /// <summary>Lines for the host's output window.</summary>
        public event EventHandler<OutputMessageEventArgs> OutputMessage;

        protected abstract DataManager CreateDataManager();

        protected abstract CommManager CreateCommManager();

        protected abstract GUIManager CreateGuiManager();

        protected virtual PrintManager CreatePrintManager()
        {
            return null;
        }

        protected virtual Logic CreateLogic()
        {
            return null;
        }

        protected virtual ManagerBase[] CreateCustomManagers()
        {
            return new ManagerBase[0];
        }

        /// <summary>Creates the managers and initialises them (data first, then communication and GUI).</summary>
        public void Initialize(IServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
            Logic = CreateLogic();
            DataManager = CreateDataManager();
            CommManager = CreateCommManager();
            GUIManager = CreateGuiManager();
            PrintManager = CreatePrintManager();
            CustomManagers = CreateCustomManagers() ?? new ManagerBase[0];
            foreach (ManagerBase manager in Managers())
            {
                manager.Attach(this);
            }
            foreach (ManagerBase manager in Managers())
            {
                manager.Initialize();
            }
            AfterInitializePlugIn();
        }

        public void Open()
        {
            foreach (ManagerBase manager in Managers())
            {
                manager.OpenManager();
            }
            IsOpen = true;
            AfterOpenPlugIn();
        }

        public void Close()
        {
            BeforeClosePlugIn();
            foreach (ManagerBase manager in Managers())
            {
                manager.CloseManager();
            }
            IsOpen = false;
        }

        public void Exit()
        {
            if (IsOpen) Close();
            AfterExitPlugIn();
        }

        private System.Collections.Generic.IEnumerable<ManagerBase> Managers()
        {
            ManagerBase[] fixedManagers = { DataManager, CommManager, GUIManager, PrintManager };
            foreach (ManagerBase manager in fixedManagers)
            {
                if (manager != null) yield return manager;
            }
            foreach (ManagerBase manager in CustomManagers ?? new ManagerBase[0])
            {
                if (manager != null) yield return manager;
            }
        }

        protected virtual void AfterInitializePlugIn()
        {
        }

        protected virtual void AfterOpenPlugIn()
        {
        }

        protected virtual void BeforeClosePlugIn()
        {
        }

        protected virtual void AfterExitPlugIn()
        {
        }

        public virtual void WriteToOutputWindow(OutputMessageType type, string message)
        {
            EventHandler<OutputMessageEventArgs> handler = OutputMessage;
            if (handler != null) handler(this, new OutputMessageEventArgs(type, message));
        }

        /// <summary>Writes the line and returns once it is written (the base writes at once).</summary>
        public virtual void WriteToOutputWindowSync(OutputMessageType type, string message)
        {
            WriteToOutputWindow(type, message);
        }
    }

    /// <summary>Business logic of a plug-in (device calculations), created by CreateLogic.</summary>
    public class Logic
    {
    }
}
