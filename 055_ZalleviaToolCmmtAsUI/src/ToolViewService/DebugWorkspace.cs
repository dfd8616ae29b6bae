/*
 * Builds a Debug workspace with its own visible left sidebar that hosts the navigation view. The
 * constructor takes about twenty lazily loaded pages from the user interface and wraps each in a
 * link. It arranges them into four top-level entries: Basic Settings, Device Communication with
 * one child, Device Data with five children, and Plugin Internals with ten children. It also picks
 * a parameter list page as the expert list and opens on Basic Settings. Both messenger overrides
 * are empty, so this class itself makes no messenger registrations or deregistrations.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.PlugInSide.ToolView;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.UIBase.DeviceData;
using Zallevia.Tool.Drives.UIBase.ToolViewService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using ViewReferences = Zallevia.SuiteUI.Contract.ViewReferences;

namespace Zallevia.Tool.CmmtAs.UI.ToolViewService
{
    /// <summary>
    /// Defines the Debug workspace
    /// </summary>
    public class DebugWorkspace : BaseWorkspace
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DebugWorkspace" /> class.
        /// </summary>
        /// <param name="userInterfaceRequestDelegate"></param>
        /// <param name="logicRequestDelegate">LogicRequestDelegate provided by plug-in host</param>
        /// <param name="messenger">The message broker</param>
        public DebugWorkspace(UserInterfaceRequestDelegate userInterfaceRequestDelegate, LogicRequestDelegate logicRequestDelegate, IMessenger messenger) : base(logicRequestDelegate, messenger)
        {
            // The result is null when the delegate is null or returns another type. Every wrapper
            // argument below is then null as well.
            var ui = userInterfaceRequestDelegate?.Invoke() as CmmtAsUserInterface;

            // Define sidebars
            DebugPagesSidebar = new Sidebar() { Name = "Debug Pages", IconKey = "equalizer", Content = ViewReferences.NavigationView };
            // The sidebar is shown from the start and is added to the left side before any page
            // links exist.
            DebugPagesSidebar.IsVisible = true;
            AddToLeftSidebar(DebugPagesSidebar);

            // Create links
            var basicSettingLink = CreatePageLink(ui?.BasicSettingsPageLazyLoadingWrapper);
            var deviceCommunicationLink = CreatePageLink(ui?.DeviceCommunicationPageLazyLoadingWrapper);
            var keyValueTransmissionLink = CreatePageLink(ui?.KeyValueTransmissionPageLazyLoadingWrapper);
            var debugDeviceDataLink = CreatePageLink(ui?.DeviceDataPageLazyLoadingWrapper);
            var debugOptionalDeviceXmlLink = CreatePageLink(ui?.OptionalDeviceXmlPageLazyLoadingWrapper);
            var debugOptionalTranslationCsvLink = CreatePageLink(ui?.OptionalTranslationCsvPageLazyLoadingWrapper);
            var debugCommonParamsLink = CreatePageLink(ui?.CommonParametersPageLazyLoadingWrapper);
            var diagnosisListLink = CreatePageLink(ui?.DiagnosisListPageLazyLoadingWrapper);
            var toolValueTestLink = CreatePageLink(ui?.ToolValuesTestPageLazyLoadingWrapper);
            var pluginInternalsLink = CreatePageLink(ui?.PluginInternalsPageLazyLoadingWrapper);
            var debugMessengerStateLink = CreatePageLink(ui?.MessengerStatePageLazyLoadingWrapper);
            var debugPageLink = CreatePageLink(ui?.DebugPageLazyLoadingWrapper);
            var debugFormulaStatusLink = CreatePageLink(ui?.InternalDebugFormulaManagerStatusPageLazyLoadingWrapper);
            var debugIssueManagerStatusLink = CreatePageLink(ui?.InternalDebugDataIssueManagerStatusPageLazyLoadingWrapper);
            var debugDriveComponentsStatusLink = CreatePageLink(ui?.InternalDebugDriveComponentsStatusPageLazyLoadingWrapper);
            var debugTimeMeasureLink = CreatePageLink(ui?.InternalDebugTimeMeasurePageLazyLoadingWrapper);
            // This is ParameterList2, not the wrapper the Parameterisation workspace uses. The
            // `false` argument is passed to CreatePageLink as the Parameterisation workspace does
            // for its parameter list.
            var parameterListPageLink = CreatePageLink(ui?.ParameterList2PageLazyLoadingWrapper, false);
            var connectionQualityLink = CreatePageLink(ui?.ConnectionQualityPageLazyLoadingWrapper);
            var deviceWithoutFileSystemPageLink = CreatePageLink(ui?.DeviceWithoutFileSystemPageLazyLoadingWrapper);
            var tiaPageLink = CreatePageLink(ui?.TiaPageLazyLoadingWrapper);

            // Here the expert list comes from the link's Page rather than straight from the
            // wrapper. It is null if that page does not implement
            // IParameterPageLazyLoadingWrapper.
            ExpertListPage = parameterListPageLink.Page as IParameterPageLazyLoadingWrapper;

            //Setup structure
            Navigation.AddPageLink(basicSettingLink);
            // Children are attached right after their parent is added, and each parent's children
            // appear in the order of these calls.
            Navigation.AddPageLink(deviceCommunicationLink);
            deviceCommunicationLink.AddChildLink(keyValueTransmissionLink);
            Navigation.AddPageLink(debugDeviceDataLink);
            debugDeviceDataLink.AddChildLink(debugOptionalDeviceXmlLink);
            debugDeviceDataLink.AddChildLink(debugOptionalTranslationCsvLink);
            debugDeviceDataLink.AddChildLink(debugCommonParamsLink);
            debugDeviceDataLink.AddChildLink(diagnosisListLink);
            debugDeviceDataLink.AddChildLink(toolValueTestLink);
            Navigation.AddPageLink(pluginInternalsLink);
            pluginInternalsLink.AddChildLink(debugMessengerStateLink);
            pluginInternalsLink.AddChildLink(debugPageLink);
            pluginInternalsLink.AddChildLink(debugFormulaStatusLink);
            pluginInternalsLink.AddChildLink(debugIssueManagerStatusLink);
            pluginInternalsLink.AddChildLink(debugDriveComponentsStatusLink);
            pluginInternalsLink.AddChildLink(debugTimeMeasureLink);
            // The parameter list link is a child of Plugin Internals (its seventh of ten), not a
            // top-level entry as in the Parameterisation workspace.
            pluginInternalsLink.AddChildLink(parameterListPageLink);
            pluginInternalsLink.AddChildLink(connectionQualityLink);
            pluginInternalsLink.AddChildLink(deviceWithoutFileSystemPageLink);
            pluginInternalsLink.AddChildLink(tiaPageLink);

            // Basic Settings is both the first top-level link and the start page, and the tree is
            // published only after all links are attached.
            StartPage = basicSettingLink.Page;
            PageNavigation = Navigation;
        }

        /// <summary>
        /// Defines the Debug pages Formatting sidebar
        /// </summary>
        public Sidebar DebugPagesSidebar { get; set; }

        /// <summary>
        /// Gets the context navigation key
        /// </summary>
        protected override string ContextNavigationKey => "DEBUG";

        /// <summary>
        /// Registration of the messenger messages
        /// </summary>
        public override void RegisterMessenger()
        {
        }

        /// <summary>
        /// De-registration of the messenger messages
        /// </summary>
        public override void DeregisterMessenger()
        {
        }
    }
}
