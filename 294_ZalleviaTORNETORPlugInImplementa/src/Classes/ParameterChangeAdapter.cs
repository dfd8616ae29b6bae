/*
 * Watches one global variable, named by its full name, and sets a local changed flag when that
 * variable's ValueChanged event fires. The subscription follows the service provider: a new
 * provider first unsubscribes from the variable in the old provider's globals and then subscribes
 * in the new one's. Each change also clears the CMAX project identifier in the globals.
 */
using System;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
	public class ParameterChangeAdapter : IParameterChangeAdapter
	{
        private string fullname;
	    private bool m_dataChanged;

		public ParameterChangeAdapter(String fullname)
		{
            this.fullname = fullname;
		}

        protected ICMAXVarsT Params
        {
            get { return (ICMAXVarsT)ServiceProvider.GlobalVariables; }
        }

		public String Fullname
		{
			get { return this.fullname; }
		}

        public bool DataChanged
        {
            get { return this.m_dataChanged; }
        }

        private IEditorServiceProvider m_serviceProvider;
        public IEditorServiceProvider ServiceProvider
        {
            get { return m_serviceProvider;}
            set
            {
                // Unsubscribing must happen before the field is replaced, because
                // RemoveDataChangedObserver looks the variable up through the current
                // ServiceProvider.
                if (m_serviceProvider != null)
                {
                    if (this.fullname != null)
                    {
                        this.RemoveDataChangedObserver(this.fullname);
                    }
                }
                m_serviceProvider = value;
                if (m_serviceProvider != null)
                {
                    // With a null name, no subscription is made, and the flag can then change only
                    // through SetDataChanged.
                    if (this.fullname != null)
                    {
                        this.AddDataChangedObserver(this.fullname);
                    }
                }
            }
        }

        public void SetDataChanged()
        {
            this.m_dataChanged = true;
        }

        public void ResetDataChanged()
        {
            this.m_dataChanged = false;
        }

        private void AddDataChangedObserver(string valueString)
        {
            ServiceProvider.GlobalVariables[valueString].ValueChanged += this.OnValueChanged;
        }

        private void RemoveDataChangedObserver(string valueString)
        {
            ServiceProvider.GlobalVariables[valueString].ValueChanged -= this.OnValueChanged;
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            // Runs only while subscribed, so ServiceProvider is set and Params can resolve.
            this.m_dataChanged = true;
            Params.CMAX.ProjectIdentifier.Value = string.Empty;
        }
	}
}
