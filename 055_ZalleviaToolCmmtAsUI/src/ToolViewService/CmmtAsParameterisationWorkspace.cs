/*
 * Builds the Parameterisation workspace's navigation tree and adds or removes fieldbus pages at
 * runtime. The constructor wraps each lazily loaded page from the user interface in a link. It
 * arranges them as eight top-level entries, with axis-related pages nested under the axis string
 * link and cam switch and touch probe pages one level deeper. It then hands over to the
 * controller-specific setup and a drive configuration refresh. The Add methods insert a fieldbus
 * subtree at a fixed index only if it is absent. The Remove methods take out the matching
 * top-level link by comparing view GUIDs.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.PlugInSide.ToolView;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.UIBase.ToolViewService;
using Zallevia.Tool.CmmtAs.CommonLib;

namespace Zallevia.Tool.CmmtAs.UI.ToolViewService
{
    /// <summary>
    /// Defines the Parameterisation workspace
    /// </summary>
    public class CmmtAsParameterisationWorkspace : ParameterisationWorkspace
    {
        /// <summary>
        /// Top-level position where fieldbus links are inserted. After the constructor the top
        /// level is New Drive Configuration (0), Device Settings (1), Digital IO (2) and so on, so
        /// an inserted link lands after Device Settings and pushes Digital IO to index 3. Nothing
        /// in this class changes the value.
        /// </summary>
        private int _fieldBusPageInsertionIndex = 2;
        private readonly CmmtAsUserInterface _userInterface;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmmtAsParameterisationWorkspace" /> class.
        /// </summary>
        /// <param name="userInterfaceRequestDelegate"></param>
        /// <param name="logicRequestDelegate">LogicRequestDelegate provided by plug-in host</param>
        /// <param name="messenger">The message broker</param>
        public CmmtAsParameterisationWorkspace(UserInterfaceRequestDelegate userInterfaceRequestDelegate, LogicRequestDelegate logicRequestDelegate, IMessenger messenger) : base(logicRequestDelegate, messenger)
        {
            // Kept in a field because the fieldbus Add and Remove methods need the same wrappers
            // after construction. It is null when the delegate is null or returns a different
            // type.
            _userInterface = userInterfaceRequestDelegate?.Invoke() as CmmtAsUserInterface;

            // Create links
            var newDriveConfigurationLink = CreatePageLink(_userInterface?.ParameterisationNewDriveConfigurationLazyLoadingWrapper);
            var parameterisationDeviceSettingsLink = CreatePageLink(_userInterface?.ParameterisationDeviceSettingsPageLazyLoadingWrapper);
            var parameterisationDigitalIoLink = CreatePageLink(_userInterface?.ParameterisationDigitalIoPageLazyLoadingWrapper);
            var parameterisationAnalogueIoLink = CreatePageLink(_userInterface?.ParameterisationAnalogueIoPageLazyLoadingWrapper);
            var parameterisationEncoderInterfaceLink = CreatePageLink(_userInterface?.ParameterisationEncoderInterfacePageLazyLoadingWrapper);
            var parameterisationAxisStringLink = CreatePageLink(_userInterface?.ParameterisationAxisStringPageLazyLoadingWrapper);
            var parameterisationMotorLink = CreatePageLink(_userInterface?.ParameterisationMotorPageLazyLoadingWrapper);
            var parameterisationGearboxLink = CreatePageLink(_userInterface?.ParameterisationGearboxPageLazyLoadingWrapper);
            var parameterisationAxisLink = CreatePageLink(_userInterface?.ParameterisationAxisPageLazyLoadingWrapper);
            var parameterisationRecordTableLink = CreatePageLink(_userInterface?.ParameterisationRecordTablePageLazyLoadingWrapper);
            var parameterisationMonitoringFunctionsLink = CreatePageLink(_userInterface?.ParameterisationMonitoringFunctionsPageLazyLoadingWrapper);
            var parameterisationClosedLoopLink = CreatePageLink(_userInterface?.ParameterisationClosedLoopPageLazyLoadingWrapper);
            var parameterisationAutotuningLink = CreatePageLink(_userInterface?.ParameterisationAutotuningPageLazyLoadingWrapper);
            var parameterisationVibrationCompensationLink = CreatePageLink(_userInterface?.ParameterisationVibrationCompensationPageLazyLoadingWrapper);
            var parameterisationFeedForwardControlLink = CreatePageLink(_userInterface?.ParameterisationFeedForwardControlPageLazyLoadingWrapper);
            var parameterisationCamControllerLink = CreatePageLink(_userInterface?.ParameterisationCamControllerPageLazyLoadingWrapper);
            // Each cam switch wrapper gets its own link, in collection order. A null user
            // interface or a null collection gives an empty list, so the loop below simply adds no
            // cam switch children.
            var parameterisationCamSwitchLinks = _userInterface?.ParameterisationCamSwitchPageLazyLoadingWrappersLazyLoadingWrappers?.Select(item => CreatePageLink(item)).ToList() ?? new List<PageLink>();
            var parameterisationTouchProbeMainLink = CreatePageLink(_userInterface?.ParameterisationTouchProbeMainPageLazyLoadingWrapper);
            var parameterisationTouchProbeLinks = _userInterface?.ParameterisationTouchProbePageLazyLoadingWrappers?.Select(item => CreatePageLink(item)).ToList() ?? new List<PageLink>();
            var parameterisationJogModeLink = CreatePageLink(_userInterface?.ParameterisationJogModePageLazyLoadingWrapper);
            var parameterisationControlModuleHmiLink = CreatePageLink(_userInterface?.ParameterisationControlModuleHmiPageLazyLoadingWrapper);
            var parameterisationMasterSlaveLink = CreatePageLink(_userInterface?.ParameterisationMasterSlavePageLazyLoadingWrapper);
            // The same wrapper serves two roles. The `as` cast leaves ExpertListPage null if the
            // wrapper does not implement IParameterPageLazyLoadingWrapper, but the link below is
            // still created from it.
            IPageLazyLoadingWrapper parameterListPageLlw = _userInterface?.ParameterListPageLazyLoadingWrapper;
            ExpertListPage = parameterListPageLlw as IParameterPageLazyLoadingWrapper;
            var parameterListPageLink = CreatePageLink(parameterListPageLlw, false);

            // Setup structure
            Navigation.AddPageLink(newDriveConfigurationLink);
            // Only the links passed to Navigation.AddPageLink form the top level. Each later axis
            // page is a child of the axis string link.
            Navigation.AddPageLink(parameterisationDeviceSettingsLink);
            Navigation.AddPageLink(parameterisationDigitalIoLink);
            Navigation.AddPageLink(parameterisationAnalogueIoLink);
            Navigation.AddPageLink(parameterisationEncoderInterfaceLink);
            Navigation.AddPageLink(parameterisationAxisStringLink);
            // Children of the axis string link appear in the order of these AddChildLink calls,
            // not the order the links were created. For example, Jog Mode is created after Touch
            // Probe but is added last, after Master Slave.
            parameterisationAxisStringLink.AddChildLink(parameterisationMotorLink);
            parameterisationAxisStringLink.AddChildLink(parameterisationGearboxLink);
            parameterisationAxisStringLink.AddChildLink(parameterisationAxisLink);
            parameterisationAxisStringLink.AddChildLink(parameterisationRecordTableLink);
            parameterisationAxisStringLink.AddChildLink(parameterisationMonitoringFunctionsLink);
            parameterisationAxisStringLink.AddChildLink(parameterisationClosedLoopLink);
            parameterisationAxisStringLink.AddChildLink(parameterisationAutotuningLink);
            parameterisationAxisStringLink.AddChildLink(parameterisationVibrationCompensationLink);
            parameterisationAxisStringLink.AddChildLink(parameterisationFeedForwardControlLink);
            parameterisationAxisStringLink.AddChildLink(parameterisationCamControllerLink);
            // Cam switch links sit one level below the cam controller, so they are two levels
            // below the axis string link.
            foreach (var parameterisationCamSwitchLink in parameterisationCamSwitchLinks)
            {
                parameterisationCamControllerLink.AddChildLink(parameterisationCamSwitchLink);
            }
            parameterisationAxisStringLink.AddChildLink(parameterisationTouchProbeMainLink);
            foreach (var parameterisationTouchProbeLink in parameterisationTouchProbeLinks)
            {
                parameterisationTouchProbeMainLink.AddChildLink(parameterisationTouchProbeLink);
            }
            parameterisationAxisStringLink.AddChildLink(parameterisationMasterSlaveLink);
            parameterisationAxisStringLink.AddChildLink(parameterisationJogModeLink);

            // Control Module HMI is created among the axis pages but becomes a top-level entry
            // after the axis string link, at index 6.
            Navigation.AddPageLink(parameterisationControlModuleHmiLink);

            // The start page is chosen before the parameter list link is added. The parameter list
            // ends up as the last top-level entry, at index 7.
            StartPage = newDriveConfigurationLink.Page;
            Navigation.AddPageLink(parameterListPageLink);
            PageNavigation = Navigation;
            
            // Runs only after PageNavigation is assigned, when Navigation already holds all eight
            // top-level links.
            InsertControllerSpecificPages();

            //Trigger the drive configuration change, to update the pages (if device type is unknown)
            DriveConfigurationChangedMethod(null);
        }

        /// <summary>
        /// Gets the context navigation key
        /// </summary>
        protected override string ContextNavigationKey => "PARAMETERISATION";

        public override void AddEtherCatSpecificPages()
        {
            // Guard against duplicates: a call returns early if a top-level link already shows the
            // same view. Calling it twice therefore inserts only one EtherCAT link. If
            // _userInterface is null, the right side of the comparison is null.
            if (Navigation.Links.Any(x => x.Page.Content.ViewGuid == _userInterface?.ParameterisationEtherCatFieldbusPageLazyLoadingWrapper.Content.ViewGuid)) return;

            var etherCatLink = CreatePageLink(_userInterface?.ParameterisationEtherCatFieldbusPageLazyLoadingWrapper);
            // After the guard, the link is inserted at _fieldBusPageInsertionIndex and the resume
            // request is made on the inserted page. The `?.` only skips the call when Page is
            // null.
            Navigation.InsertPageLink(_fieldBusPageInsertionIndex, etherCatLink);
            ((IPageLazyLoadingWrapper)etherCatLink.Page)?.SetForceResumeIfNeeded();
        }

        public override void AddProfiNetSpecificPages()
        {
            if (Navigation.Links.Any(x => x.Page.Content.ViewGuid == _userInterface?.ParameterisationProfiNetFieldbusPageLazyLoadingWrapper.Content.ViewGuid)) return;

            var profiNetFieldBusPageLink = CreatePageLink(_userInterface?.ParameterisationProfiNetFieldbusPageLazyLoadingWrapper);
            var profiNetInterfacePageLink = CreatePageLink(_userInterface?.ParameterisationProfiNetInterfacePageLazyLoadingWrapperLazyLoadingWrapper);
            var profiNetExtendedProcessDataPageLink = CreatePageLink(_userInterface?.ParameterisationProfiNetExtendedProcessDataPageLazyLoadingWrapper);

            // The two children are attached before the parent is inserted, so the whole PROFINET
            // subtree enters the navigation in one InsertPageLink call.
            profiNetFieldBusPageLink.AddChildLink(profiNetInterfacePageLink);
            profiNetFieldBusPageLink.AddChildLink(profiNetExtendedProcessDataPageLink);

            // The resume request is then sent to each of the three pages, parent first.
            Navigation.InsertPageLink(_fieldBusPageInsertionIndex, profiNetFieldBusPageLink);
            ((IPageLazyLoadingWrapper)profiNetFieldBusPageLink.Page)?.SetForceResumeIfNeeded();
            ((IPageLazyLoadingWrapper)profiNetInterfacePageLink.Page)?.SetForceResumeIfNeeded();
            ((IPageLazyLoadingWrapper)profiNetExtendedProcessDataPageLink.Page)?.SetForceResumeIfNeeded();
        }

        public override void AddEtherNetIpSpecificPages()
        {
            // The same duplicate check as for EtherCAT. It tests only the top-level fieldbus
            // link's view GUID, not its two children.
            if (Navigation.Links.Any(x => x.Page.Content.ViewGuid == _userInterface?.ParameterisationEtherNetIpFieldbusPageLazyLoadingWrapper.Content.ViewGuid)) return;

            var etherNetIpFieldBusPageLink = CreatePageLink(_userInterface?.ParameterisationEtherNetIpFieldbusPageLazyLoadingWrapper);
            var etherNetIpInterfacePageLink = CreatePageLink(_userInterface?.ParameterisationEtherNetIpInterfacePageLazyLoadingWrapperLazyLoadingWrapper);
            var etherNetIpExtendedProcessDataPageLink = CreatePageLink(_userInterface?.ParameterisationEtherNetIpExtendedProcessDataPageLazyLoadingWrapper);

            etherNetIpFieldBusPageLink.AddChildLink(etherNetIpInterfacePageLink);
            etherNetIpFieldBusPageLink.AddChildLink(etherNetIpExtendedProcessDataPageLink);

            Navigation.InsertPageLink(_fieldBusPageInsertionIndex, etherNetIpFieldBusPageLink);

            ((IPageLazyLoadingWrapper)etherNetIpFieldBusPageLink.Page)?.SetForceResumeIfNeeded();
            ((IPageLazyLoadingWrapper)etherNetIpInterfacePageLink.Page)?.SetForceResumeIfNeeded();
            ((IPageLazyLoadingWrapper)etherNetIpExtendedProcessDataPageLink.Page)?.SetForceResumeIfNeeded();
        }

        [SuppressMessage("ReSharper", "PossibleUnintendedReferenceComparison")]
        public override void RemoveEtherCatSpecificPages()
        {
            // FirstOrDefault returns null when no link matches, and null fails the `is PageLink`
            // pattern. Removing pages that were never added therefore does nothing.
            if (Navigation.Links.FirstOrDefault(x => x.Page.Content.ViewGuid == _userInterface?.ParameterisationEtherCatFieldbusPageLazyLoadingWrapper.Content.ViewGuid) is PageLink etherCatLink)
            {
                Navigation.RemovePageLink(etherCatLink);
            }
        }

        [SuppressMessage("ReSharper", "PossibleUnintendedReferenceComparison")]
        public override void RemoveProfiNetSpecificPages()
        {
            // Only the top-level PROFINET fieldbus link is looked up and passed to RemovePageLink;
            // its two child links are never looked up or removed separately.
            if (Navigation.Links.FirstOrDefault(x => x.Page.Content.ViewGuid == _userInterface?.ParameterisationProfiNetFieldbusPageLazyLoadingWrapper.Content.ViewGuid) is PageLink profiNetLink)
            {
                Navigation.RemovePageLink(profiNetLink);
            }
        }

        [SuppressMessage("ReSharper", "PossibleUnintendedReferenceComparison")]
        public override void RemoveEtherNetIpSpecificPages()
        {
            // The same lookup-then-remove pattern as the PROFINET and EtherCAT removals, keyed on
            // the EtherNet/IP fieldbus view GUID.
            if (Navigation.Links.FirstOrDefault(x => x.Page.Content.ViewGuid == _userInterface?.ParameterisationEtherNetIpFieldbusPageLazyLoadingWrapper.Content.ViewGuid) is PageLink etherNetIpLink)
            {
                Navigation.RemovePageLink(etherNetIpLink);
            }
        }
    }
}
