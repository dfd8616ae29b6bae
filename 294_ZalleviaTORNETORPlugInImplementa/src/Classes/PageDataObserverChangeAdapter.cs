using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    /// <summary>
    /// Change adapter for a single page that contains a dataobserver with arbitrary data.
    /// </summary>
    public class PageDataObserverChangeAdapter : PageDataChangeAdapter
    {
        /// <summary>
        /// Indicates whether the displayed data has changed.
        /// </summary>
        private bool m_dataChanged;

        private DataObserverAdapter observerAdapter;

        public PageDataObserverChangeAdapter(Type pageType, DataObserverAdapter observerAdapter)
            : base(pageType)
        {
            if (observerAdapter == null)
            {
                throw new ArgumentNullException("observerAdapter");
            }

            this.observerAdapter = observerAdapter;
        }

        /// <summary>
        /// Indicates whether the plugins gui data has changed since last update
        /// </summary>
        public override bool DataChanged
        {
            get { return this.m_dataChanged; }
        }

        /// <summary>
        /// Called when the serviceprovider is set.
        /// </summary>
        protected override void InitSP()
        {
            // The handler is attached before the provider is handed on, so a value raised during
            // that handover is still counted.
            this.observerAdapter.ValueChanged += this.OnValueChanged;
            this.observerAdapter.ServiceProvider = this.ServiceProvider;
        }

        /// <summary>
        /// Called when the serviceprovider is unset.
        /// </summary>
        protected override void CleanSP()
        {
            // Cleanup runs in reverse order of setup: the provider is detached first, then the
            // handler is removed.
            this.observerAdapter.ServiceProvider = null;
            this.observerAdapter.ValueChanged -= this.OnValueChanged;
        }

        public override void SetDataChanged()
        {
            this.m_dataChanged = true;
        }

        public override void ResetDataChanged()
        {
            this.m_dataChanged = false;
        }

        /// <summary>
        /// Any edit clears the project identifier, so the project no longer claims to match a
        /// stored identity once its data has been changed.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            this.m_dataChanged = true;
            Params.CMAX.ProjectIdentifier.Value = string.Empty;
        }
    }
}
