using Zallevia.SuiteFundamentals.Presentation.ViewModels;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.SuiteFundamentals.Presentation.Sidebar.ViewModels
{
    internal static class PageViewModelFactory
    {
        /// <summary>
        /// Create the correct page view model depending on the given page. 
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="toolObjects">The tool objects holding IDeviceRepository and IWorkspace.</param>
        public static PageViewModel Create(IPage page, ToolObjects toolObjects)
        {
            // A null page gives a null view model. PageLinkViewModel then dereferences the result
            // without a check.
            if (page == null)
            {
                return null;
            }

            // IoMapping pages get their own specialised view model. All other pages get the base
            // one.
            if (page is IPageIoMapping)
            {
                return new PageIoMappingViewModel((IPageIoMapping)page, toolObjects);
            }

            return new PageViewModel(page, toolObjects);
        }
    }
}
