/*
 * Base view model for an icon feature attached to an element. The owner and icon are fixed at
 * construction. The online state, tooltip and enabled state are settable and raise a change
 * notification only when the value actually differs, and subclasses react to online changes
 * through an overridable hook.
 */
using Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeature.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.Common.UI.WPF.AttachedAdornerFeature {
    public abstract class AdornerFeatureViewModelBase : ViewModelBase, IAttachedAdornerFeatureViewModel {
        private string _toolTipText;

        private bool _isOnline;

        /// <summary>
        /// Starts enabled, whereas the online flag starts false and the tooltip starts null.
        /// </summary>
        private bool _isEnabled = true;

        protected AdornerFeatureViewModelBase(object parent, AttachedAdornerFeatureIconData iconData) {
            this.Parent = parent;
            this.IconData = iconData;
        }

        public object Parent { get; }

        public AttachedAdornerFeatureIconData IconData { get; }

        public bool IsOnline {
            get => _isOnline;
            set {
                if(_isOnline == value) {
                    return;
                }

                _isOnline = value;
                OnPropertyChanged();
                // The hook runs after the notification, so listeners have already seen the new
                // value when a subclass reacts. It never runs when the same value is assigned
                // again.
                OnIsOnlineChanged(_isOnline);
            }
        }

        protected virtual void OnIsOnlineChanged(bool isOnline) { }

        public virtual string ToolTipText {
            get => _toolTipText;
            set {
                if(_toolTipText == value) {
                    return;
                }

                _toolTipText = value;
                OnPropertyChanged();
            }
        }

        public virtual bool IsEnabled {
            get => _isEnabled;
            set {
                if(_isEnabled == value) {
                    return;
                }

                _isEnabled = value;
                OnPropertyChanged();
            }
        }
    }
}
