/*
 * Adds two more view slots, left and top, to the base page view model, filled from the page's
 * LeftContent and TopContent view references. LoadOrResumeViews and SuspendViewsAsync run the base
 * steps first, then handle the left slot before the top one. Setting either slot raises a property
 * change, which this class turns into an UpdateViewsAsync call that is not awaited. That method
 * compares the stored view guids with the page's current ones and refetches or clears only the
 * slots whose guid changed.
 */
using System;
using System.Threading.Tasks;

using Zallevia.SuiteFundamentals.Presentation.ViewModels;
using System.Windows;

using System.Windows.Controls;
using System.Windows.Markup;

using Zallevia.ToolSuite;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteFundamentals.Presentation.Views;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.SuiteFundamentals.Presentation.ViewModels
{
    public class PageIoMappingViewModel : PageViewModel
    {
        private readonly IPageIoMapping _ioMappingPage;
        /// <summary>
        /// Guid of the view last placed in the left slot; UpdateViewsAsync compares it with the
        /// page's guid to spot a change.
        /// </summary>
        protected Guid _leftContentGuid;
        private FrameworkElement _leftContent;
        protected Guid _topContentGuid;
        private FrameworkElement _topContent;

        #region Constructor
        public PageIoMappingViewModel(IPageIoMapping toolPage, ToolObjects toolObjects) : base(toolPage, toolObjects)
        {
            _ioMappingPage = toolPage;
        }

        /// <summary>
        /// Only reaches the base Dispose(bool), which returns at once when disposing is false, so
        /// finalization releases nothing here.
        /// </summary>
        ~PageIoMappingViewModel()
        {
            Dispose(false);
        }
        #endregion //Constructor

        #region Properties

        /// <summary>
        /// Left and top are zero, right and bottom come from the page, and the value is built anew
        /// on each read; for example MarginRight 8 and MarginBottom 4 give (0, 0, 8, 4).
        /// </summary>
        public Thickness ContentMargin => new Thickness(0, 0, _ioMappingPage.MarginRight, _ioMappingPage.MarginBottom);

        public FrameworkElement LeftContent
        {
            get
            {
                return _leftContent;
            }
            set
            {
                if (Equals(value, _leftContent))
                {
                    return;
                }

                _leftContent = value;
                OnPropertyChanged();
            }
        }

        public FrameworkElement TopContent
        {
            get
            {
                return _topContent;
            }
            set
            {
                if (Equals(value, _topContent))
                {
                    return;
                }

                _topContent = value;
                OnPropertyChanged();
            }
        }
        #endregion

        public override async Task LoadOrResumeViews()
        {
            await base.LoadOrResumeViews();

            // The top guid is stored before LeftContent is set. That setter starts
            // UpdateViewsAsync, which, while the stored top guid still held its old value, would
            // see a mismatch against the page and fetch the top view on its own.
            if (TopContent == null)
            {
                _topContentGuid = _ioMappingPage.TopContent.ViewGuid;
            }

            if (LeftContent == null)
            {
                _leftContentGuid = _ioMappingPage.LeftContent.ViewGuid;
                LeftContent = await GetView(_ioMappingPage.LeftContent);
            }
            else
            {
                await _toolObjects.SuiteViewProvider.ResumeViewAsync(LeftContent);
            }

            if (TopContent == null)
            {
                TopContent = await GetView(_ioMappingPage.TopContent);
            }
            else
            {
                await _toolObjects.SuiteViewProvider.ResumeViewAsync(TopContent);
            }
        }

        public override async Task SuspendViewsAsync()
        {
            await base.SuspendViewsAsync();

            if (LeftContent != null)
            {
                await _toolObjects.SuiteViewProvider.SuspendViewAsync(LeftContent);
            }

            if (TopContent != null)
            {
                await _toolObjects.SuiteViewProvider.SuspendViewAsync(TopContent);
            }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // Each slot assignment starts another UpdateViewsAsync. It settles because the stored
            // guids are updated before the slots are set, so the nested call finds them equal to
            // the page's and changes nothing.
            if (propertyName == nameof(LeftContent) || propertyName == nameof(TopContent))
            {
                UpdateViewsAsync().ApplyExceptionHandler();
            }
        }

        private async Task UpdateViewsAsync()
        {
            // Guid.Empty clears the slot; any other guid fetches a new view straight from the
            // provider rather than through GetView, so the loading guid gets no local LoadingView
            // here.
            if (_leftContentGuid != _ioMappingPage.LeftContent.ViewGuid)
            {
                _leftContentGuid = _ioMappingPage.LeftContent.ViewGuid;
                if (_leftContentGuid == Guid.Empty)
                {
                    LeftContent = null;
                }
                else
                {
                    LeftContent = await _toolObjects.SuiteViewProvider.GetViewAsync(_ioMappingPage.LeftContent);
                }
            }

            if (_topContentGuid != _ioMappingPage.TopContent.ViewGuid)
            {
                _topContentGuid = _ioMappingPage.TopContent.ViewGuid;
                if (_topContentGuid == Guid.Empty)
                {
                    TopContent = null;
                }
                else
                {
                    TopContent = await _toolObjects.SuiteViewProvider.GetViewAsync(_ioMappingPage.TopContent);
                }
            }
        }
    }
}
