using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.UIBase.ToolViewService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.CommonLib;

namespace Zallevia.Tool.CmmtAs.UI.ToolViewService
{
    /// <summary>
    /// Defines the Control workspace
    /// </summary>
    public class CmmtAsControlWorkspace : ControlWorkspace
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmmtAsControlWorkspace" /> class.
        /// </summary>
        /// <param name="userInterfaceRequestDelegate"></param>
        /// <param name="logicRequestDelegate">LogicRequestDelegate provided by plug-in host</param>
        /// <param name="messenger">The message broker</param>
        /// <param name="thresholdUserRole">The threshold user role upwards of which the workspace is shown</param>
        public CmmtAsControlWorkspace(UserInterfaceRequestDelegate userInterfaceRequestDelegate, LogicRequestDelegate logicRequestDelegate, IMessenger messenger, uint thresholdUserRole = 60) : base(userInterfaceRequestDelegate, logicRequestDelegate, messenger, thresholdUserRole)
        {
            // A null or foreign user interface gives null wrappers for all three links.
            var ui = userInterfaceRequestDelegate?.Invoke() as CmmtAsUserInterface;

            var controlSummaryLink = CreatePageLink(ui?.ControlSummaryPageLazyLoadingWrapper);
            var executeRecordSetLink = CreatePageLink(ui?.ExecuteRecordSetPageLazyLoadingWrapper);
            var manualMovementsLink = CreatePageLink(ui?.ManualMovementsPageLazyLoadingWrapper);

            //Setup structure
            Navigation.AddPageLink(controlSummaryLink);
            Navigation.AddPageLink(manualMovementsLink);
            // Manual movements is listed before record set execution, whatever order the links
            // were created in.
            Navigation.AddPageLink(executeRecordSetLink);

            // StartPage is set before PageNavigation, matching the other workspaces.
            StartPage = controlSummaryLink.Page;
            PageNavigation = Navigation;
        }

        /// <summary>
        /// Gets the user role internal parameter address
        /// </summary>
        public override InternalParameterAddress UserRoleInternalParameterAddress => InternalParameterAddresses.I18;
    }
}
