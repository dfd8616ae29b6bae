// The diagnosis ribbon, which starts a trace on the device besides the common drive commands, like the control
// workspace's menu (ControlToolContextMenuViewModel). The diagnosis workspace's tool context menu names it as its view
// model; the CMMT-AS menu of 055 and the designer model derive from it and supply the trace status parameter, its idle
// entry and the method addresses.
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Diagnosis
{
    /// <summary>
    /// The diagnosis ribbon: starting a trace is possible while online and the device's trace is idle.
    /// </summary>
    public abstract class DiagnosisToolContextMenuViewModel : BaseToolContextMenuViewModel
    {
        protected DiagnosisToolContextMenuViewModel()
        {
            StartTraceCommand = new RelayCommand(o => LogicRequestDelegate?.Invoke()?.StartTraceOnDevice(), StartTraceCanExecute);
        }

        protected abstract EnumEntry TraceStateIdleEnumEntry { get; }

        protected abstract MethodAddress[] StartTraceCommandMethodAddresses { get; }

        [PropertyChangedEventHandler("OnToolParameterWrapperChanged")]
        protected abstract ToolParameterWrapper OverallTraceStatus { get; set; }

        [RequiresMethods(RequiresMethodsAttributeType.Any, nameof(StartTraceCommandMethodAddresses))]
        public RelayCommand StartTraceCommand { get; }

        /// <summary>Whether the device's trace is idle (no trace is being recorded).</summary>
        public bool IsTraceIdle => Equals(OverallTraceStatus?.ObjectValue, TraceStateIdleEnumEntry);

        private bool StartTraceCanExecute() => IsOnline && IsTraceIdle && IsConnectionQualityOk;

        private void OnToolParameterWrapperChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender == OverallTraceStatus && (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(ToolParameterWrapper.ObjectValue)))
            {
                OnPropertyChanged(nameof(IsTraceIdle));
            }
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
    }
}
