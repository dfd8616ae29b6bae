/*
 * Wraps a detailed device diagnosis as a page whose view is a DetailedDeviceView and whose view
 * model is any DetailedDeviceViewModel type with a parameterless constructor. The constructor only
 * stores the device, the CRC and EVM snapshot data, the module data, the master flag and the
 * options manager. These are handed over when the base asks for the view model. On disposal the
 * page also disposes that view model and clears the base's cached view and view model.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;
using Zallevia.Engp.Workflows.AP.Topology;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.UI.Views.DiagnosisCtx.Charts;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Charts
{
    internal class DetailedDevicePage<TViewModel> : PageBase
        where TViewModel : DetailedDeviceViewModel, new()
    {
        /// <summary>
        /// Constructor inputs, held only to be passed to the view model's Initialise.
        /// </summary>
        private readonly IReadOnlyList<ApModuleData> _apModuleData;
        private readonly IEnumerable<IModuleCableQualityDataSnapshots<ushort>> _crcData;
        private readonly ApTopologyDevice _device;
        private readonly IEnumerable<IModuleCableQualityDataSnapshots<byte>> _evmData;
        private readonly bool _isMaster;
        private readonly IToolOptionsManager _toolOptionsManager;

        public DetailedDevicePage(
            string name,
            string pageKey,
            Func<string> helpFileName,
            string fullQualifiedHelpPageName,
            Action<object> resolveNeeds,
            ApTopologyDevice device,
            IEnumerable<IModuleCableQualityDataSnapshots<ushort>> crcDeviceData,
            IEnumerable<IModuleCableQualityDataSnapshots<byte>> evmDeviceData,
            IReadOnlyList<ApModuleData> apModuleData,
            bool isMaster,
            IToolOptionsManager toolOptionsManager,
            bool keepActiveOnSuspended = false
        ) : base(name, pageKey, helpFileName, fullQualifiedHelpPageName, resolveNeeds, keepActiveOnSuspended)
        {
            _device = device;
            _crcData = crcDeviceData;
            _evmData = evmDeviceData;
            _apModuleData = apModuleData;
            _isMaster = isMaster;
            _toolOptionsManager = toolOptionsManager;
        }

        protected override PageViewBase CreatePageView()
        {
            return new DetailedDeviceView();
        }


        /// <summary>
        /// The new() constraint makes this constructor call possible. Help names and ResolveNeeds
        /// are applied before Initialise, so the view model already has them when its charts are
        /// built.
        /// </summary>
        protected override IPageViewModel CreatePageViewModel()
        {
            var viewModel = new TViewModel();
            viewModel.HelpFileName = HelpFileName;
            viewModel.FullQualifiedHelpPageName = FullQualifiedHelpPageName;

            ResolveNeeds(viewModel);

            viewModel.Initialise(_device, _isMaster, _crcData, _evmData, _apModuleData, _toolOptionsManager);

            return viewModel;
        }

        protected override void DisposeManaged()
        {
            // Base disposal runs first. The view model is then disposed here as well, but only
            // when it is a DetailedDeviceViewModel.
            base.DisposeManaged();


            if (ViewModel is DetailedDeviceViewModel viewModel)
            {
                viewModel.Dispose();
            }

            // Auch explizit
            var viewField = typeof(PageBase).GetField("_view", BindingFlags.Instance | BindingFlags.NonPublic);
            var viewModelField = typeof(PageBase).GetField("_viewModel", BindingFlags.Instance | BindingFlags.NonPublic);

            viewField?.SetValue(this, null);
            viewModelField?.SetValue(this, null);
        }
    }
}
