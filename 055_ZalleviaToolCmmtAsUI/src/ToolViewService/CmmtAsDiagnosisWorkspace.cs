/*
 * Builds the Diagnosis workspace's page navigation for this tool. The constructor asks the plug-in
 * host for the user interface and reads seven lazily loaded diagnosis pages from it. It wraps each
 * page in a link and adds the links as one flat level, starting with device state and ending with
 * the autotuning result. It then opens on the device state page and publishes the finished tree as
 * PageNavigation. The user interface delegate is only used here; the base class receives just the
 * logic delegate and the messenger.
 */
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.PlugInSide.ToolView;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.UIBase;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger.Messages.Section.DeviceData.DriveConfiguration;
using Zallevia.Tool.Drives.UIBase.ToolViewService;

// ReSharper disable once CheckNamespace

namespace Zallevia.Tool.CmmtAs.UI.ToolViewService
{
    /// <summary>
    /// Defines the Diagnosis workspace
    /// </summary>
    public class CmmtAsDiagnosisWorkspace : DiagnosisWorkspace
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmmtAsDiagnosisWorkspace" /> class.
        /// </summary>
        /// <param name="userInterfaceRequestDelegate"></param>
        /// <param name="logicRequestDelegate">LogicRequestDelegate provided by plug-in host</param>
        /// <param name="messenger">The message broker</param>
        public CmmtAsDiagnosisWorkspace(UserInterfaceRequestDelegate userInterfaceRequestDelegate, LogicRequestDelegate logicRequestDelegate, IMessenger messenger) : base(logicRequestDelegate, messenger)
        {
            // The result is null when the delegate is null or returns some other type. In that
            // case every wrapper passed to CreatePageLink below is null too.
            var ui = userInterfaceRequestDelegate?.Invoke() as CmmtAsUserInterface;

            // Create links
            var deviceStateLink = CreatePageLink(ui?.DiagnosisDeviceStatePageLazyLoadingWrapper);
            var ioStateLink = CreatePageLink(ui?.DiagnosisIoStatePageLazyLoadingWrapper);
            var diagnosisMemoryLink = CreatePageLink(ui?.DiagnosisMemoryPageLazyLoadingWrapper);
            var diagnosisManagementLink = CreatePageLink(ui?.DiagnosisManagementPageLazyLoadingWrapper);
            var diagnosisConfigureTraceLink = CreatePageLink(ui?.ConfigureTracePageLazyLoadingWrapper);
            var diagnosisTraceVisualisationLink = CreatePageLink(ui?.TraceVisualisationPageLazyLoadingWrapper);
            var autotuningResultLink = CreatePageLink(ui?.AutotuningResultPageLazyLoadingWrapper);

            // Setup structure
            Navigation.AddPageLink(deviceStateLink);
            // There are no child links, so the order of these calls is the order of the seven
            // top-level entries.
            Navigation.AddPageLink(ioStateLink);
            Navigation.AddPageLink(diagnosisMemoryLink);
            Navigation.AddPageLink(diagnosisManagementLink);
            Navigation.AddPageLink(diagnosisConfigureTraceLink);
            Navigation.AddPageLink(diagnosisTraceVisualisationLink);
            Navigation.AddPageLink(autotuningResultLink);

            // StartPage is assigned before PageNavigation, so the tree is published with its start
            // page already set.
            StartPage = deviceStateLink.Page;
            PageNavigation = Navigation;
        }

        /// <summary>
        /// Gets the context navigation key
        /// </summary>
        protected override string ContextNavigationKey => "DIAGNOSIS";
    }
}
