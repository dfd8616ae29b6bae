#region

#endregion

namespace Zallevia.ToolSuite.ViewModels
{
    /// <summary>
    /// Collection of current existing navigation keys inside the suite.
    /// </summary>
    public static class ViewModelNavigationKeys
    {
        /// <summary>
        /// Given to TabViewmodel item's constructors in FixedTabViewModel.
        /// </summary>
        public const string TabViewModelContextNavigationKey = "FixedTabViewModel";

        /// <summary>
        /// The navigation key and the context key share the value "Startpage". Keep them in step if
        /// one is renamed, or lookups by either key will no longer match.
        /// </summary>
        public const string StartPageNavigationKey = "Startpage";
        public const string StartPageContextNavigationKey = "Startpage";
        /// <summary>
        /// Composes both keys into the start page URL, so with both set to "Startpage" it is
        /// "local:Startpage/Startpage". Changing either key changes this URL too.
        /// </summary>
        public const string StartPageNavigationUrl = "local:" + StartPageNavigationKey + "/" + StartPageNavigationKey;

        /// <summary>
        /// Build Tab for Solution overview and import data.
        /// </summary>
        public const string WorkSpaceViewModelNavigationKey = "WorkSpace";
        /// <summary>
        /// Distinct from WorkSpaceViewModelNavigationKey. Each key must stay unique, or navigating
        /// by it would reach the wrong view model.
        /// </summary>
        public const string WorkSpaceNavigatorViewModelNavigationKey = "WorkSpaceNavigator";
        /// <summary>
        /// Build Tab for topology data (Configurator).
        /// </summary>
        public const string SystemdesignerNavigationKey = "Systemdesigner";
        /// <summary>
        /// The right sidebar keys all share the "WorkSpaceRightsidebar" prefix, each with a suffix
        /// for its panel. A new panel key would follow the same pattern.
        /// </summary>
        public const string WorkSpaceRightsidebarViewModelNavigationKey = "WorkSpaceRightsidebar";
        public const string WorkSpaceRightsidebarCatalogViewModelNavigationKey = "WorkSpaceRightsidebarCatalog";
        public const string WorkSpaceRightsidebarScanViewModelNavigationKey = "WorkSpaceRightsidebarScan";
        public const string WorkSpaceRightsidebarComponentDetailViewModelNavigationKey = "WorkSpaceRightsidebarComponentDetail";
        
        /// <summary>
        /// Navigation keys are compared as exact strings, so renaming one breaks every place that
        /// navigates by the old value.
        /// </summary>
        public const string HelpViewModelNavigationKey = "Help";

        /// <summary>
        /// Build Tab for scan data.
        /// </summary>
        public const string ScanViewModelNavigationKey = "Scanlist";

        // Backstage viewmodels
        public const string BackstageItemViewModelContextNavigationKey = "Backstage";

        /// <summary>
        /// New button in Backstage
        /// </summary>
        public const string NewViewModelNavigationKey = "New";

        /// <summary>
        /// Save button in Backstage
        /// </summary>
        public const string SaveViewModelNavigationKey = "Save";

        /// <summary>
        /// SaveAs button in Backstage
        /// </summary>
        public const string SaveAsViewModelNavigationKey = "SaveAs";

        /// <summary>
        /// Open button in Backstage
        /// </summary>
        public const string OpenViewModelNavigationKey = "Open";

        /// <summary>
        /// Information button in Backstage.
        /// </summary>
        public const string InformationViewModelNavigationKey = "Information";

        /// <summary>
        /// Option button in Backstage.
        /// </summary>
        public const string OptionViewModelNavigationKey = "Optionen";

        /// <summary>
        /// Repository button in Backstage.
        /// </summary>
        public const string ReposViewModelNavigationKey = "Repositories";

        /// <summary>
        /// About button in Backstage.
        /// </summary>
        public const string AboutViewModelNavigationKey = "About";

        /// <summary>
        /// CloseTab button in Backstage
        /// </summary>
        public const string CloseProjectNavigationKey = "CloseProject";
    }
}
