// Written for this build from their callers (the drive managers and the plug-ins' managers derive from them and override
// their lifecycle members): the first commit holds no declaration.
using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase
{
    /// <summary>A manager of a plug-in; the plug-in leads it through Initialize, OpenManager and CloseManager.</summary>
    public abstract class ManagerBase : IDisposable
    {
        public PlugIn Plugin { get; private set; }

        public IServiceProvider ServiceProvider
        {
            get { return Plugin != null ? Plugin.ServiceProvider : null; }
        }

        internal void Attach(PlugIn plugin)
        {
            Plugin = plugin;
        }

        protected internal virtual void Initialize()
        {
        }

        protected internal virtual void OpenManager()
        {
        }

        protected internal virtual void CloseManager()
        {
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>Holds the plug-in's variables (device parameters) and their calculator factory.</summary>
    public abstract class DataManager : ManagerBase
    {
        public VariableCollection GlobalVariables { get; private set; }

        protected abstract VariableCollection CreateVariables();

        protected virtual CalculatorFactory GetCalcFactory()
        {
            return new CalculatorFactory();
        }

        protected internal override void Initialize()
        {
            BeforeInit();
            GlobalVariables = CreateVariables();
            Init();
            AfterInit();
        }

        protected internal override void OpenManager()
        {
            BeforeOpen();
            Open();
            AfterOpen();
            if (!opened) AfterFirstOpen();
            opened = true;
        }

        private bool opened;

        protected internal override void CloseManager()
        {
            BeforeClose();
            AfterClose();
        }

        protected virtual void BeforeInit() { }
        protected virtual void Init() { }
        protected virtual void AfterInit() { }
        protected virtual void BeforeOpen() { }
        protected virtual void Open() { }
        protected virtual void AfterOpen() { }
        protected virtual void AfterFirstOpen() { }
        protected virtual void BeforeClose() { }
        protected virtual void AfterClose() { }

        /// <summary>Whether changed values wait to be stored.</summary>
        public virtual bool StoreNecessary
        {
            get { return false; }
        }

        public virtual void StoreChanges()
        {
        }
    }

    /// <summary>The GUI side of a plug-in (its main control, dialogs, help).</summary>
    public abstract class GUIManager : ManagerBase
    {
        protected internal override void OpenManager()
        {
            bool first = !opened;
            opened = true;
            AfterOpen();
            if (first) AfterFirstOpen();
        }

        protected internal override void CloseManager()
        {
            BeforeClose();
            AfterClose();
        }

        private bool opened;

        protected virtual void AfterOpen() { }
        protected virtual void AfterFirstOpen() { }
        protected virtual void BeforeClose() { }
        protected virtual void AfterClose() { }
        protected virtual void OnActivated() { }
        protected virtual void OnDeactivated() { }
    }

    /// <summary>Printing of a plug-in's documents.</summary>
    public abstract class PrintManager : ManagerBase
    {
    }
}
