/*
 * Internal extension of ISuiteContext adding InitViewModels, which hands over three tab
 * collections: fixTabs, componentTabs and localToolTabs.
 */
namespace Zallevia.ToolSuite.FocusManager
{
    using System.Collections.ObjectModel;
    using Zallevia.CustomWindow.TabViewModels;

    internal interface IInternalSuiteContext : ISuiteContext
    {
        void InitViewModels(ObservableCollection<ITabViewModel> fixTabs, ObservableCollection<ITabViewModel> componentTabs,
            ObservableCollection<ITabViewModel> localToolTabs);
    }
}
