/*
 * Supplies the product catalog as a right-sidebar tab in the suite workspace. The constructor
 * builds one CatalogViewModel and fixes the tab's name, icon and tooltip from resources. The
 * Refresh and Reset calls from the workspace are forwarded to that catalog.
 */
using Zallevia.Theme.Icons;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Contracts;
using Zallevia.ToolSuite.Customization;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace.Faq;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace.Ficon.Showroom;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace.ProjectManagement;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    /// <summary>
    ///     Provides a view model for the catalog.
    /// </summary>
    public class ProductCatalogViewModel : ISuiteWorkspaceRightSidebar
    {
        public string ToolTip { get; } = Properties.Resources.Suite_CatalogSidebarTooltip;

        #region Constructors

        /// <summary>
        /// The catalog is created with the key "ProductCatalog", the shared system instances and an
        /// action that does nothing.
        /// </summary>
        public ProductCatalogViewModel(SystemInstances systemInstances)
        {
            CatalogViewModel = new CatalogViewModel("ProductCatalog",
                                                    systemInstances,
                                                    () => { });
            Name = Properties.Resources.Suite_DeviceRepository;
            Icon = ControlIcons.GetIcon("folder");
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets the catalog view model.
        /// </summary>
        public CatalogViewModel CatalogViewModel { get; }

        public string Name { get; }

        public object Icon { get; }

        #endregion

        public string AutomationId => HomeAutomationIds.CatalogSidebarTabheaderId;

        /// <summary>
        /// Refreshing reloads no data here. It only returns keyboard focus to the catalog's search
        /// box.
        /// </summary>
        public void Refresh()
        {
            SetInitialFocus();
        }

        public void SetInitialFocus()
        {
            CatalogViewModel?.FocusToSearchBox();
        }

        /// <summary>
        /// Delegates entirely to the catalog, so whatever that catalog clears on reset is what this
        /// tab clears.
        /// </summary>
        public void Reset()
        {
            CatalogViewModel?.Reset();
        }
    }
}
