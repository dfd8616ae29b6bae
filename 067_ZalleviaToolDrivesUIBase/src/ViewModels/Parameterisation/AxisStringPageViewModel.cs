/*
 * Abstract base for a parameterisation page that is shown at all times and exposes link categories
 * supplied by a derived class. It also offers a command that navigates by string key through a
 * derived-class lookup of link items. Every lifecycle and data-change hook of the base page is
 * overridden to do nothing.
 */
using Zallevia.Drives.Parameterisation.Model.Groups;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Helpers.ParameterisationDataHelpers;
using Zallevia.Tool.Drives.Interfaces.Parameterisation.Attributes;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using System.Collections.Generic;
using System.Windows;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    public abstract class AxisStringPageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// should be overriden in implemented classes (can implemented in BaseViewModel, only implemented classes know which LinkItems should be in)
        /// </summary>
        protected abstract Dictionary<string, LinkItem> LinkDictionary { get; }

        /// <summary>
        /// This runs before any derived constructor body, so a derived page can still change
        /// PageStateDisplay afterwards.
        /// </summary>
        public AxisStringPageViewModel()
        {
            // always visible
            PageStateDisplay = PageState.visible;

            // The parameter must be a string key; any other type, a null dictionary, a missing key
            // or an entry without GoToPage makes the call do nothing.
            NavigateToClosedLoopCommand = new RelayCommand(
                o =>
                {
                    if(o is string s)
                    {
                        // Comparing with true treats a null dictionary as not containing the key;
                        // the getter is then read again, so it runs twice per execution.
                        if (LinkDictionary?.ContainsKey(s) == true)
                        {
                            LinkDictionary[s]?.GoToPage?.Execute(null);
                        }
                    }
                }
            );
        }

        public abstract List<LinkCategory> LinkCategories { get; }
        public RelayCommand NavigateToClosedLoopCommand { get; set; }
        /// <summary>
        /// Online, data-model, role, suspend/resume, essential-attribute and property-change
        /// notifications have no effect on this page.
        /// </summary>
        protected override void OnlineStateChanged(bool onlineState) { }
        protected override void DeviceDataModelChanged() { }
        protected override void InternalDataModelChanged() { }
        protected override void ActiveRoleChanged() { }
        protected override void ResumeAsync() { }
        protected override void SuspendAsync() { }
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group) { }
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName) { }
        protected override void HandlePropertyChanges(string propertyName) { }
    }
}
