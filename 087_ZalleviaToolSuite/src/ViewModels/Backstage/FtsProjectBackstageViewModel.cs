/*
 * Project backstage for the suite, built on the shared SystemInstances. It raises opening, opened
 * and closed events around showing and hiding. It saves the width of the recent-projects panel to
 * the settings manager. It also changes the close procedure so that unsaved changes known only to
 * the project manager are still treated as unsaved.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ProjectModelView.ViewModels;
using Zallevia.ToolSuite.Core.Managers.OperationMode;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    public class FtsProjectBackstageViewModel : ProjectBackstageViewModel
    {
        private readonly SystemInstances _systemInstances;
        private RecentOpenPreviewViewModel _recentOpenPreviewViewModel;

        public event Action OnClosed;

        public event Action OnOpened;

        public event Action OnOpening;

        public FtsProjectBackstageViewModel(
            SystemInstances systemInstances, 
            IDialogService dialogService, 
            Uri defaultPath, 
            string projectFileFilter,
            bool isFolderBased)
            : base(systemInstances.ProjectController, 
                dialogService, 
                defaultPath,
                projectFileFilter,
                isFolderBased,
                systemInstances.ProjectConverterManager.ConversionDialogProcedureAsync)
        {
            _systemInstances = systemInstances;
            UseAnimations = false;
            // Init has to run after _systemInstances is assigned, because it reads the stored
            // width from its settings manager.
            Init();
        }

        public override void OnShowBackstage()
        {
            // OnOpening fires before the base shows the backstage and OnOpened after it, so
            // subscribers can act on either side.
            OnOpening?.Invoke();
            base.OnShowBackstage();
            OnOpened?.Invoke();
        }

        public override void OnHideBackstage()
        {
            base.OnHideBackstage();

            // Reset SelectedItem to full overview when Backstage closed.
            SelectedItem = null;
            OnClosed?.Invoke();
        }

        private void Init()
        {
            // If the open item or its recent preview is missing, the width is neither restored nor
            // saved.
            OpenViewModel openViewModel = BackstageItems.FirstOrDefault(i => i is OpenViewModel) as OpenViewModel;
            _recentOpenPreviewViewModel = openViewModel?.SubItems.FirstOrDefault(i => i is RecentOpenPreviewViewModel) as RecentOpenPreviewViewModel;
            if (_recentOpenPreviewViewModel != null)
            {
                // The handler is attached before the stored width is assigned, so if that
                // assignment raises PropertyChanged, the same value is written back to the
                // settings.
                _recentOpenPreviewViewModel.PropertyChanged += OnRecentProjectsWidthChanged;
                _recentOpenPreviewViewModel.RecentProjectsWidth = _systemInstances.SettingsManager.RecentProjectsBackstageWidth;
            }
        }

        public override async Task<bool> CloseProjectProcedure()
        {
            // Only a loaded project whose manager reports changes needs the dirty flag forced;
            // otherwise the base procedure runs unchanged.
            if (_systemInstances.ProjectController.CurrentProjectLoaded && _systemInstances.ProjectManager.IsDirty)
            {
                var isInnerProjectDirty = _systemInstances.ProjectController.CurrentProject.IsDirty;
                // Forcing IsDirty makes the base close procedure see the project as unsaved even
                // when only the manager holds changes.
                _systemInstances.ProjectController.CurrentProject.IsDirty = true;
                var result = await base.CloseProjectProcedure();
                if (!result)
                {
                    // When closing is declined, the project's own earlier flag is restored, so the
                    // forced value does not stay behind.
                    _systemInstances.ProjectController.CurrentProject.IsDirty = isInnerProjectDirty;
                }
                return result;
            }
            else
            {
                return await base.CloseProjectProcedure();
            }
        }

        private void OnRecentProjectsWidthChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only width changes are saved; other property notifications are ignored.
            if (e.PropertyName != nameof(RecentOpenPreviewViewModel.RecentProjectsWidth))
            {
                return;
            }

            if (_recentOpenPreviewViewModel != null)
            {
                _systemInstances.SettingsManager.RecentProjectsBackstageWidth = _recentOpenPreviewViewModel.RecentProjectsWidth;
            }
        }
    }
}
