// Pages that list the parameters of their parameter group, like the common parameters page
// (CommonParametersPageViewModel): the direct mode, custom, and the CMMT-AS motor, encoder interface and monitoring
// functions pages name them as their view models; the designer models derive from them with nothing of their own.
using Zallevia.Tool.Drives.Interfaces.UserInterface;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <summary>
    /// The direct mode page: the parameters of its group, in the list.
    /// </summary>
    public class DirectModePageViewModel : ParameterListPageViewModelBase
    {
    }

    /// <summary>
    /// A custom page: the parameters of the group it is opened with, in the list.
    /// </summary>
    public class CustomPageViewModel : ParameterListPageViewModelBase
    {
    }

    /// <summary>
    /// The motor page (the CMMT-AS tool, 055, shows it): the parameters of its group, in the list.
    /// </summary>
    public class MotorPageViewModel : ParameterListPageViewModelBase
    {
    }

    /// <summary>
    /// The encoder interface page (055): the parameters of its group, in the list.
    /// </summary>
    public class EncoderInterfacePageViewModel : ParameterListPageViewModelBase
    {
    }

    /// <summary>
    /// The monitoring functions page (055): the parameters of its group, in the list.
    /// </summary>
    public class MonitoringFunctionsPageViewModel : ParameterListPageViewModelBase
    {
    }

    /// <summary>
    /// A page that only lists the parameters of its group; the parameterisation page does all of it.
    /// </summary>
    public abstract class ParameterListPageViewModelBase : ParameterisationPageViewModel
    {
        protected ParameterListPageViewModelBase()
        {
            PageStateDisplay = PageState.List;
        }

        protected override void DeviceDataModelChanged()
        {
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void SuspendAsync()
        {
        }

        protected override void ResumeAsync()
        {
        }

        protected override void ActiveRoleChanged()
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

        protected override void OnlineStateChanged(bool onlineState)
        {
        }
    }
}
