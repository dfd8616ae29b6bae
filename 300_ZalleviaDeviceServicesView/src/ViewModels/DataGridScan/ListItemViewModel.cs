/*
 * Base for every row of the scan grid, placed in a tree through TreeItem so rows can have parents
 * and children. It keeps selection and expansion flags, three rescan flags combined into
 * ShowRescan, and a progress, success and error state of which setting one to true clears the
 * other two, while an active firmware rescan hides all three and ShowFirmware. The sidebar view
 * model is built lazily through SidebarViewModelCreator, either on first read or when progress is
 * switched on. ProcessBranch walks a subtree top-down, GetFirstParent walks upward, and Dispose
 * follows the usual pattern with an overridable Dispose(bool).
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionHost;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Collections;

namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public abstract class ListItemViewModel : TreeItem<ListItemViewModel>, IDisposable
    {
        private bool _isSelected;
        private bool _isExpandable;
        private bool _isExpanded;
        private SidebarBaseViewModel _sidebarViewModel;
        private BitmapSource _statusIcon;
        private bool _showNameRescan;
        private bool _showProgress;
        private string _progressValue;
        private string _actionText;
        /// <summary>
        /// Starts with the core resource text for waiting on applied changes, so a rescan indicator
        /// has a message before one is set.
        /// </summary>
        private string _rescanMessage = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_WaitingForChangesToBeApplied;
        private bool _showSettingsRescan;
        private bool _showFirmwareRescan;
        private bool _showSuccess;
        private bool _showError;
        private string _errorText;
        private bool _isEnabled = true;
        private bool _isExpandEnabled = true;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                SetProperty(ref _isSelected, value);
            }
        }

        public bool IsEnabled
        {
            get => _isEnabled; 
            set
            {
                SetProperty(ref _isEnabled, value);
            }
        }

        public bool IsExpandEnabled
        {
            get => _isExpandEnabled;
            set
            {
                SetProperty(ref _isExpandEnabled, value);
            }
        }

        public bool IsExpandable
        {
            get => _isExpandable;
            protected set
            {
                SetProperty(ref _isExpandable, value);
            }
        }

        /// <summary>
        /// Empty here; derived rows override it to recompute IsExpandable, whose setter is
        /// protected.
        /// </summary>
        public virtual void RefreshExpandable()
        {
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                // The hooks run only when the value actually changes, so assigning the same value
                // twice does not call OnExpanded or OnCollapsed again.
                if (SetProperty(ref _isExpanded, value))
                {
                    if (_isExpanded)
                    {
                        OnExpanded();
                    }
                    else
                    {
                        OnCollapsed();
                    }
                }
            }
        }

        protected virtual void OnExpanded()
        {
        }

        protected virtual void OnCollapsed()
        {
        }

        public bool ShowRescan
        {
            get
            {
                // Has no field, so each of the three rescan setters raises the ShowRescan
                // notification itself.
                return ShowNameRescan || ShowSettingsRescan || ShowFirmwareRescan;
            }
        }

        public bool ShowNameRescan
        {
            get => _showNameRescan;
            set
            {
                SetProperty(ref _showNameRescan, value);
                // Raised even when the value did not change, unlike ShowFirmwareRescan, which
                // notifies only on change.
                OnPropertyChanged("ShowRescan");
            }
        }

        public bool ShowSettingsRescan
        {
            get => _showSettingsRescan;
            set
            {
                SetProperty(ref _showSettingsRescan, value);
                OnPropertyChanged("ShowRescan");
            }
        }

        public bool ShowFirmwareRescan
        {
            get => _showFirmwareRescan;
            set
            {  
                // The getters of ShowProgress, ShowSuccess, ShowError and ShowFirmware all depend
                // on this flag, so each of their notifications is raised when it changes.
                if (SetProperty(ref _showFirmwareRescan, value))
                {
                    OnPropertyChanged("ShowRescan");
                    OnPropertyChanged("ShowFirmware");
                    OnPropertyChanged("ShowProgress");
                    OnPropertyChanged("ShowSuccess");
                    OnPropertyChanged("ShowError");
                }
            }
        }

        public bool ShowProgress
        {
            get
            {
               // For example, with _showProgress true and a firmware rescan pending, this reads
               // false until the rescan flag is cleared.
               return _showProgress && !ShowFirmwareRescan;
            }
            set
            {
                // Switching progress on builds the sidebar view model first if none exists; a null
                // creator leaves it null.
                if (value && !IsSidebarViewModelCreated)
                {
                    SidebarViewModel = SidebarViewModelCreator?.Invoke(this);
                }

                if (SetProperty(ref _showProgress, value, () => ShowProgress))
                {
                    // Only setting true clears the others, keeping at most one of progress,
                    // success and error on; the nested setters stop there because they are given
                    // false.
                    if (value)
                    {
                        ShowSuccess = false;
                        ShowError = false;
                    }   
                    OnPropertyChanged("ShowFirmware");
                    OnPropertyChanged("ShowFirmwareRescan");
                }
            }
        }

        public bool ShowSuccess
        {
            get
            {
                return _showSuccess && !ShowFirmwareRescan;
            }
            set
            {
                if (SetProperty(ref _showSuccess, value, () => ShowSuccess))
                {
                    if (value)
                    {
                        ShowProgress = false;
                        ShowError = false;
                    }
                    // Raised in addition to the SetProperty call above, and ShowFirmware is
                    // notified because its getter reads all three states.
                    OnPropertyChanged("ShowSuccess");
                    OnPropertyChanged("ShowFirmware");
                    OnPropertyChanged("ShowFirmwareRescan");
                }
            }
        }

        public bool ShowError
        {
            get
            {
                return _showError && !ShowFirmwareRescan;
            }
            set
            {
                if (SetProperty(ref _showError, value, () => ShowError))
                {
                    if (value)
                    {
                        ShowProgress = false;
                        ShowSuccess = false;
                    }
                    OnPropertyChanged("ShowError");
                    OnPropertyChanged("ShowFirmware");
                    OnPropertyChanged("ShowFirmwareRescan");
                }
            }
        }

        public bool ShowFirmware
        {
            // True only when no progress, success, error or firmware rescan state shows, such as
            // on a row that was never updated.
            get { return !ShowProgress && !ShowSuccess && !ShowError && !ShowFirmwareRescan; }
        }

        public string RescanMessage
        {
            get => _rescanMessage;
            set
            {
                SetProperty(ref _rescanMessage, value);
            }
        }
        
        public string ProgressValue
        {
            get { return _progressValue; }
            set { SetProperty(ref _progressValue, value); }
        }
        
        public string ActionText
        {
            get { return _actionText; }
            set { SetProperty(ref _actionText, value); }
        }

        public string ErrorText
        {
            get { return _errorText; }
            set { SetProperty(ref _errorText, value); }
        }

        /// <summary>
        /// Reads the field directly, because reading SidebarViewModel would trigger its creation.
        /// </summary>
        public bool IsSidebarViewModelCreated => _sidebarViewModel != null;

        public SidebarBaseViewModel SidebarViewModel
        {
            // On first read the creator is called and the result stored through the setter,
            // raising its notification; if the creator is null or returns null, every later read
            // tries again.
            get => _sidebarViewModel ?? (SidebarViewModel = SidebarViewModelCreator?.Invoke(this));
            set
            {
                SetProperty(ref _sidebarViewModel, value);
            }
        }

        /// <summary>
        /// Receives this row and returns its sidebar view model; used by both the getter above and
        /// the ShowProgress setter.
        /// </summary>
        internal Func<ListItemViewModel, SidebarBaseViewModel> SidebarViewModelCreator { get; set; }

        public BitmapSource StatusIcon
        {
            get { return _statusIcon; }
            set { SetProperty(ref _statusIcon, value); }
        }

        /// <summary>
        /// Exposes the TreeItem's InnerItems for the recursive ProcessBranch walk.
        /// </summary>
        internal IEnumerable<ListItemViewModel> Children => InnerItems;

        /// <summary>
        /// Returns the nearest ancestor of type T, never the item itself, because the loop steps to
        /// Parent before the first test; with no such ancestor the result is null for reference
        /// types.
        /// </summary>
        public T GetFirstParent<T>()
        {
            TreeItem<ListItemViewModel> parent = this;

            do
            {
                parent = parent.Parent;
            } while (parent != null && !(parent is T));

            // The cast through object lets a TreeItem be returned as an unrelated generic T that
            // the compiler cannot check.
            return (T)(object)parent;
        }

        /// <summary>
        /// Derived rows release their resources by overriding Dispose(bool); the base override does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void ProcessBranch(Action<ListItemViewModel> itemAction)
        {
            ProcessBranch(this, itemAction);
        }

        /// <summary>
        /// Depth-first and top-down: the action runs on an item before its children, and the
        /// children are read after the action, so changes it makes to them are walked; recursion
        /// depth equals the tree depth.
        /// </summary>
        private static void ProcessBranch(ListItemViewModel root, Action<ListItemViewModel> itemAction)
        {
            itemAction(root);

            foreach (var item in root.Children)
            {
                ProcessBranch(item, itemAction);
            }
        }
    }
}
