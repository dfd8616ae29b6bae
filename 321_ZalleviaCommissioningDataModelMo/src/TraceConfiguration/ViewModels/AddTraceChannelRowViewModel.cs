/*
 * Provides the row that adds a new trace channel to a list: it sets the button text from the
 * localized texts and, when a wizard is requested, builds a TraceChannelWizard from the
 * configuration manager returned by the factory at that moment.
 */
using System;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Localization;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration.Wizards;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration.ViewModels
{
    public class AddTraceChannelRowViewModel : AddListRowViewModel
    {
        private readonly Func<ITraceConfigurationManager> _traceConfiguration;

        public AddTraceChannelRowViewModel(Func<ITraceConfigurationManager> traceConfiguration)
        {
            _traceConfiguration = traceConfiguration;
            ButtonText = LocalizedTexts.ConfigureTracePageAddNewChannelText;
        }

        protected override IWizard CreateWizard()
        {
            // The manager is fetched anew for each wizard, and a null factory hands the wizard a
            // null manager.
            return new TraceChannelWizard(_traceConfiguration?.Invoke());
        }
    }
}
