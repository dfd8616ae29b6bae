/*
 * Abstract base for a parameterisation page that is always visible and whose derived class
 * supplies the link categories it exposes. It adds no behaviour of its own.
 */
using Zallevia.Drives.Parameterisation.Model.Groups;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Helpers.ParameterisationDataHelpers;
using Zallevia.Tool.Drives.Interfaces.Parameterisation.Attributes;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    public abstract class CamControllerPageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Visibility is set here before a derived constructor body runs, which may still override
        /// it.
        /// </summary>
        public CamControllerPageViewModel()
        {
            // Always visible Page
            PageStateDisplay = PageState.visible;
        }

        /// <summary>
        /// The base class builds no categories; each derived page decides them.
        /// </summary>
        public abstract List<LinkCategory> LinkCategories { get; }

        /// <summary>
        /// All base hooks are overridden empty, so property changes, data-model updates, role,
        /// online state and suspend/resume trigger nothing here.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName) { }
        protected override void DeviceDataModelChanged() { }
        protected override void InternalDataModelChanged() { }
        protected override void ActiveRoleChanged() { }
        protected override void ResumeAsync() { }
        protected override void SuspendAsync() { }
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group) { }
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName) { }
        protected override void OnlineStateChanged(bool onlineState) { }
    }
}
