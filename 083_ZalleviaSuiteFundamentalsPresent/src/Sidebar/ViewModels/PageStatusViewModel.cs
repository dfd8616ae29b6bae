/*
 * Mirrors one page's error, warning and info counts, plus the counts of its subpages, and derives
 * from them what the sidebar badge shows: count, visibility, icon, color and tooltip. The page's
 * own counts come from the page itself: IPage2 supplies all three, a page without it reports
 * IssueCount as errors, and IPage5 adds a notification tooltip. Changes the page raises are
 * applied on the thread captured at construction. The child counts are set from outside by the
 * owning PageLinkViewModel. Every count change refreshes all derived properties and raises
 * NotificationCountChanged, which drives that roll-up.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Zallevia.SuiteFundamentals.Presentation.Properties;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.Theme.Icons;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.SuiteFundamentals.Presentation.Sidebar.ViewModels
{
    public class PageStatusViewModel : BindableBase, IDisposable
    {
        /// <summary>
        /// Captured when constructed, so the page's change events are applied on the constructing
        /// thread's dispatcher.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        private IPage _toolPage;

        private int _errorCount;
        private int _warningCount;
        private int _infoCount;
        private int _childErrorCount;
        private int _childWarningCount;
        private int _childInfoCount;
        string _notificationToolTip;

        public event EventHandler NotificationCountChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="PageStatusViewModel"/> class.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">toolPage.</exception>
        public PageStatusViewModel(IPage toolPage)
        {
            _toolPage = toolPage ?? throw new ArgumentNullException(nameof(toolPage));
            // Counts are read once here; afterwards only the page's PropertyChanged events update
            // them.
            if (_toolPage is IPage2 toolPage2)
            {
                ErrorCount = toolPage2.ErrorCount;
                WarningCount = toolPage2.WarningCount;
                InfoCount = toolPage2.InfoCount;
            }
            else
            {
                // A page without IPage2 reports a single IssueCount, treated as errors; warning
                // and info counts stay 0.
                ErrorCount = _toolPage.IssueCount;
            }
            if (_toolPage is IPage5 toolPage5)
            {
                NotificationToolTip = toolPage5.PageNotificationToolTip;
            }
            _toolPage.PropertyChanged += ToolPageOnPropertyChanged;
        }

        private void ToolPageOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this._uiContext.Dispatcher.InvokeAsyncIfRequired(() =>
            {
                // After Dispose sets _toolPage to null, callbacks still queued return without
                // touching the counts.
                if (_toolPage == null)
                {
                    return;
                }

                // The IPage5 case is tested first, so a page implementing it also gets tooltip
                // updates; the order of cases decides which branch a page matching both takes.
                switch (_toolPage)
                {
                    case IPage5 page5:
                        switch (e.PropertyName)
                        {
                            case nameof(IPage2.ErrorCount):
                                this.ErrorCount = page5.ErrorCount;
                                break;
                            case nameof(IPage2.WarningCount):
                                this.WarningCount = page5.WarningCount;
                                break;
                            case nameof(IPage2.InfoCount):
                                this.InfoCount = page5.InfoCount;
                                break;
                            case nameof(IPage5.PageNotificationToolTip):
                                this.NotificationToolTip = page5.PageNotificationToolTip;
                                break;
                        }

                        break;
                    case IPage2 page2:
                        switch (e.PropertyName)
                        {
                            case nameof(IPage2.ErrorCount):
                                this.ErrorCount = page2.ErrorCount;
                                break;
                            case nameof(IPage2.WarningCount):
                                this.WarningCount = page2.WarningCount;
                                break;
                            case nameof(IPage2.InfoCount):
                                this.InfoCount = page2.InfoCount;
                                break;
                        }
                        break;
                    default:
                        // For plain pages only IssueCount changes are watched.
                        if (e.PropertyName == nameof(IPage.IssueCount))
                        {
                            this.ErrorCount = _toolPage.IssueCount;
                        }

                        break;
                }
            });
        }

        /// <summary>
        /// The derived properties have no fields of their own, so every count setter calls this to
        /// notify all of them at once.
        /// </summary>
        private void UpdateView()
        {
            OnPropertyChanged(nameof(NotificationCount));
            OnPropertyChanged(nameof(ChildNotificationCount));
            OnPropertyChanged(nameof(IsNotificationDisplay));
            OnPropertyChanged(nameof(IsChildNotificationDisplay));
            OnPropertyChanged(nameof(ChildNotificationIcon));
            OnPropertyChanged(nameof(NotificationColor));
            OnPropertyChanged(nameof(ToolTipMessage));
        }

        /// <summary>
        /// Shows the most severe non-zero own count: errors 0, warnings 3, info 5 gives 3; all zero
        /// gives 0.
        /// </summary>
        public int NotificationCount => ErrorCount > 0
            ? ErrorCount
            : WarningCount > 0
                ? WarningCount
                : InfoCount;
        public int ChildNotificationCount => ChildErrorCount > 0
            ? ChildErrorCount
            : ChildWarningCount > 0
                ? ChildWarningCount
                : ChildInfoCount;

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so own errors always show, own warnings only with no
        /// child errors, and own info only with no child errors or warnings. With WarningCount 2
        /// and ChildErrorCount 1 this is false and the child badge shows instead.
        /// </summary>
        public bool IsNotificationDisplay =>
            ErrorCount > 0 || WarningCount > 0 && ChildErrorCount == 0 || InfoCount > 0 && ChildErrorCount == 0 && ChildWarningCount == 0;

        /// <summary>
        /// The child badge shows only when the own badge does not and some child count is non-zero.
        /// </summary>
        public bool IsChildNotificationDisplay =>
            !IsNotificationDisplay && (ChildErrorCount > 0 || ChildWarningCount > 0 || ChildInfoCount > 0);

        /// <summary>
        /// The icon follows the most severe non-zero child count; when all child counts are 0 the
        /// "info" icon is returned.
        /// </summary>
        public string ChildNotificationIcon => ChildErrorCount > 0 ? ControlIcons.GetIcon("warning") :
            ChildWarningCount > 0 ? ControlIcons.GetIcon("notification") : ControlIcons.GetIcon("info");

        /// <summary>
        /// Own and child counts are combined: ErrorCount 0 with ChildErrorCount 1 still picks the
        /// error brush. The brushes are looked up in the application resources on each read.
        /// </summary>
        public object NotificationColor => ErrorCount > 0 || ChildErrorCount > 0
            ? Application.Current.Resources["ZalleviaColors.StateErrorBrush"]
            : (WarningCount > 0 || ChildWarningCount > 0)
                ? Application.Current.Resources["ZalleviaColors.StateWarningBrush"]
                : Application.Current.Resources["ZalleviaColors.StateInfoBrush"];

        /// <summary>
        /// Empty whenever the own badge is shown or no child count is non-zero; otherwise names the
        /// most severe child level.
        /// </summary>
        public string ToolTipMessage => !IsChildNotificationDisplay
            ? string.Empty
            : ChildErrorCount > 0
                ? Resource.SuiteFundamentals_ErrorOnSubpages
                : ChildWarningCount > 0
                    ? Resource.SuiteFundamentals_WarningOnSubpages
                    : ChildInfoCount > 0 ? Resource.SuiteFundamentals_InfoOnSubpages : string.Empty;

        /// <summary>
        /// Like every count setter, an unchanged value does nothing; a change refreshes all derived
        /// properties and raises NotificationCountChanged, so setting three counts raises up to
        /// three events.
        /// </summary>
        public int ErrorCount
        {
            get => _errorCount;
            set
            {
                if (_errorCount != value)
                {
                    _errorCount = value;
                    UpdateView();
                    OnNotificationCountChanged();
                }
            }
        }

        public int WarningCount
        {
            get => _warningCount;
            set
            {
                if (_warningCount != value)
                {
                    _warningCount = value;
                    UpdateView();
                    OnNotificationCountChanged();
                }
            }
        }

        public int InfoCount
        {
            get => _infoCount;
            set
            {
                if (_infoCount != value)
                {
                    _infoCount = value;
                    UpdateView();
                    OnNotificationCountChanged();
                }
            }
        }

        /// <summary>
        /// Set by PageLinkViewModel as the subtree total minus the own count, not read from the
        /// page.
        /// </summary>
        public int ChildErrorCount
        {
            get => _childErrorCount;
            set
            {
                if (_childErrorCount != value)
                {
                    _childErrorCount = value;
                    UpdateView();
                    OnNotificationCountChanged();
                }
            }
        }

        public int ChildWarningCount
        {
            get => _childWarningCount;
            set
            {
                if (_childWarningCount != value)
                {
                    _childWarningCount = value;
                    UpdateView();
                    OnNotificationCountChanged();
                }
            }
        }

        public int ChildInfoCount
        {
            get => _childInfoCount;
            set
            {
                if (_childInfoCount != value)
                {
                    _childInfoCount = value;
                    UpdateView();
                    OnNotificationCountChanged();
                }
            }
        }

        /// <summary>
        /// Changing the tooltip notifies only this property; it neither refreshes the derived
        /// properties nor raises NotificationCountChanged.
        /// </summary>
        public string NotificationToolTip
        {
            get => _notificationToolTip;
            set
            {
                if (_notificationToolTip != value)
                {

                    _notificationToolTip = value;
                    OnPropertyChanged();
                }
            }
        }

        private void OnNotificationCountChanged()
        {
            this.NotificationCountChanged?.Invoke(this, EventArgs.Empty);
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Detaches from the page and drops the reference whether or not disposing is true; a
        /// second call finds _toolPage null and does nothing more.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_toolPage != null)
                _toolPage.PropertyChanged -= ToolPageOnPropertyChanged;
            _toolPage = null;
        } 
        #endregion
    }
}
