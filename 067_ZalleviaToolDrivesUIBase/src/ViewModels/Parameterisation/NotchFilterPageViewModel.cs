/*
 * Base view model for a parameterisation page with three notch filters; derived classes must
 * supply each filter's frequency, bandwidth and use-result parameter as abstract properties. The
 * constructor turns the list view off. All of the overridden base hooks have empty bodies, so
 * changes to online state, the data models or the role, along with suspend, resume,
 * essential-attribute and property-change notifications, do nothing here unless a subclass
 * overrides them again.
 */
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    public abstract class NotchFilterPageViewModel : ParameterisationPageViewModel
    {
        public abstract ToolParameterWrapper NotchFilterFrequency1 { get; set; }
        public abstract ToolParameterWrapper NotchFilterBandwidth1 { get; set; }
        public abstract ToolParameterWrapper UseNotchFilterResult1 { get; set; }
        public abstract ToolParameterWrapper NotchFilterFrequency2 { get; set; }
        public abstract ToolParameterWrapper NotchFilterBandwidth2 { get; set; }
        public abstract ToolParameterWrapper UseNotchFilterResult2 { get; set; }
        public abstract ToolParameterWrapper NotchFilterFrequency3 { get; set; }
        public abstract ToolParameterWrapper NotchFilterBandwidth3 { get; set; }
        public abstract ToolParameterWrapper UseNotchFilterResult3 { get; set; }

        public NotchFilterPageViewModel()
        {
            // This runs before any derived constructor body, so a subclass constructor can still
            // turn the list view back on.
            ShowListView = false;
        }


        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override void ResumeAsync()
        {
        }

        protected override void SuspendAsync()
        {
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }
    }
}
