/*
 * View model for an EtherCAT slave editor that tracks whether the slave, its parent EtherCAT
 * master and its grandparent PLC in the project tree are disabled. InitCodesysEthercatSlave caches
 * both ancestors and subscribes to their DisableChanged events. The handler re-reads all three
 * flags off the UI thread, then refreshes command availability, the tooltip and IsDeviceDisabled,
 * and DisposeManaged unsubscribes it.
 */
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Common.Contract;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.SuiteUI.Contract.Dialog;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Threading;
using Localization = Zallevia.Plugin.CPX_AP.Localization;

namespace Zallevia.Plugin.UI.Controls.CodesysEditor.ViewModels
{
    public class CodesysEditorEthercatSlaveViewModel : CodesysEditorBaseViewModel
    {
        public CodesysEditorEthercatSlaveViewModel(
            ILazyRequest<ICoDeSys> codesysService,
            IReadOnlyList<IWorkspace> openWorkspaces,
            Guid nodeObjectGuid,
            Guid cdsDisableCommand,
            Guid cdsPropertiesCommand,
            Func<IHostDialogService2> hostDialogService,
            IComponentDataService componentDataService) :
            base(codesysService, openWorkspaces, nodeObjectGuid, cdsDisableCommand, cdsPropertiesCommand, hostDialogService, componentDataService)
        {
            UpdateTooltip(IsDeviceDisabled);
        }

        /// <summary>
        /// Commands are offered only when CoDeSys is loaded and neither the PLC nor the master is
        /// disabled; the slave's own flag does not block them.
        /// </summary>
        public override bool IsCommandAvailable => false == _plcDisabled && false == _ecMasterDisabled && _isCodesysLoaded;

        public virtual bool IsDeviceDisabled
        {
            get
            {
                // The device counts as disabled if it or any ancestor is disabled, so a disabled
                // master makes an enabled slave report true.
                return _isCodesysDeviceDisabled || _ecMasterDisabled || _plcDisabled;
            }
            set
            {
                // Setting queues SetDisabled on the main thread without awaiting it, so the change
                // is applied after the setter returns.
                ApplicationDispatcher.InvokeAsyncOnMainThread(() =>
                {
                    SetDisabled();
                    return Task.CompletedTask;
                });
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            EventHelper.RemoveHandler(_ecMasterCdsDevice.DisableChanged, new EventHandler<bool>(codesysDeviceDisabledChangedHandler));
            EventHelper.RemoveHandler(_plcCdsDevice.DisableChanged, new EventHandler<bool>(codesysDeviceDisabledChangedHandler));
        }

        private ICdsDeviceObject3 _ecMasterCdsDevice;
        private ICdsDeviceObject3 _plcCdsDevice;
        private bool _plcDisabled = false;
        private bool _ecMasterDisabled = false;

        private enum Tooltip
        {
            none,
            disabled,
            enabled,
            ethercatMasterDisabled
        }

        private Tooltip BoolToTooltipValue(bool disabled)
        {
            if (disabled)
            {
                return Tooltip.disabled;
            }

            return Tooltip.enabled;
        }

        /// <summary>
        /// A disabled ancestor takes precedence and shows the master-disabled text whatever the
        /// argument is; otherwise true maps to the enable-device text and false to the
        /// disable-device text.
        /// </summary>
        protected override void UpdateTooltip(bool disabled)
        {
            if (_ecMasterDisabled || _plcDisabled)
            {
                SetTooltip(Tooltip.ethercatMasterDisabled);
                return;
            }

            var tooltip = BoolToTooltipValue(disabled);

            SetTooltip(tooltip);
        }

        private void SetTooltip(Tooltip tooltip)
        {

            switch (tooltip)
            {
                case Tooltip.disabled:
                    DisabledTooltip = Localization.LocalizedTexts.CPX_AP_Ctrls_CodesysEditor_EnableDevice;
                    break;
                case Tooltip.enabled:
                    DisabledTooltip = Localization.LocalizedTexts.CPX_AP_Ctrls_CodesysEditor_DisableDevice;
                    break;
                case Tooltip.ethercatMasterDisabled:
                    DisabledTooltip = Localization.LocalizedTexts.CPX_AP_Ctrls_CodesysEditor_EthercatMasterNodeDisabled;
                    break;
                default:
                    // Tooltip.none reaches this branch and throws, and neither BoolToTooltipValue
                    // nor UpdateTooltip ever produces it.
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Subscribed to DisableChanged of both ancestors; nodeDisabled is the value carried by the
        /// event.
        /// </summary>
        private async void codesysDeviceDisabledChangedHandler(object sender, bool nodeDisabled)
        {
            await Task.Run(() =>
            {
                // The node is looked up again by its object guid, and the PLC, master and slave
                // flags are read from the grandparent, parent and node of that fresh lookup.
                _node = ProjectStructure.FindNode(_node.ObjectGuid, true);

                var plcObj = _node.Parent.Parent.GetObject(false) as ICdsDeviceObject3;
                _plcDisabled = plcObj.Disable;

                var ecMasterObj = _node.Parent.GetObject(false) as ICdsDeviceObject3;
                _ecMasterDisabled = ecMasterObj.Disable;

                var nodeObj = _node.GetObject(false) as ICdsDeviceObject3;
                _isCodesysDeviceDisabled = nodeObj.Disable;
            });

            OnPropertyChanged("IsCommandAvailable");

            // A true event value goes through SetDisabled(disabled: true); a false one only
            // recomputes the tooltip from the combined flags and raises the IsDeviceDisabled
            // change.
            if (nodeDisabled)
            {
                SetDisabled(disabled: true);
            }
            else
            {
                UpdateTooltip(IsDeviceDisabled);
                OnPropertyChanged(nameof(IsDeviceDisabled));
            }
        }
        /// <summary>
        /// Expects the node to sit two levels below the PLC, with the master as its parent, and
        /// caches both initial Disable flags before subscribing.
        /// </summary>
        protected override void InitCodesysEthercatSlave()
        {
            _ecMasterCdsDevice = _node.Parent.GetObject(false) as ICdsDeviceObject3;
            _ecMasterDisabled = _ecMasterCdsDevice.Disable;

            _plcCdsDevice = _node.Parent.Parent.GetObject(false) as ICdsDeviceObject3;
            _plcDisabled = _plcCdsDevice.Disable;

            EventHelper.AddHandler(_ecMasterCdsDevice.DisableChanged, new EventHandler<bool>(codesysDeviceDisabledChangedHandler));
            EventHelper.AddHandler(_plcCdsDevice.DisableChanged, new EventHandler<bool>(codesysDeviceDisabledChangedHandler));
        }
    }
}
