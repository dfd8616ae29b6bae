// The observer adapters of the pages derive from it and the page data change observer subscribes to its ValueChanged.
using System;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    /// <summary>
    /// Watches a group of variables and raises one ValueChanged for a change of any of them; it subscribes when it gets
    /// the service provider (InitSP) and unsubscribes when the provider is taken away (CleanSP).
    /// </summary>
    public abstract class DataObserverAdapter
    {
        private IEditorServiceProvider serviceProvider;

        public event EventHandler ValueChanged;

        public IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
            set
            {
                if (serviceProvider != null) CleanSP();
                serviceProvider = value;
                if (serviceProvider != null) InitSP();
            }
        }

        protected ICMAXVarsT Params
        {
            get { return (ICMAXVarsT)ServiceProvider.GlobalVariables; }
        }

        protected virtual void InitSP()
        {
        }

        protected virtual void CleanSP()
        {
        }

        protected void RaiseValueChanged()
        {
            EventHandler handler = ValueChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
