/*
 * Base for one item listed under a trace result wrapper, exposing visibility, selection,
 * expansion, enabled state and color as change-notifying properties for binding. ComponentPath is
 * read through the parent, so the item listens to the parent's PropertyChanged and re-raises a
 * parent ComponentPath change as its own. Visibility and selection changes also fire their own
 * events. Dispose saves the translation container and parent to backup fields, detaches from the
 * parent and drops the command; ReInitialise restores from those backups and builds a new command,
 * so it needs a prior Dispose or both values become null.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    /// <summary>
    /// Base class for a trace result that is wrapped in a <see cref="Zallevia.Tool.Drives.UIBase.Helpers.Trace.TraceResultWrapper"/>
    /// </summary>
    public abstract class TraceResultContentItemWrapper : IsHeaderContentMarker, INotifyPropertyChanged, IDisposable
    {
        private Color _color;
        /// <summary>
        /// Protected so derived classes can read or set the backing field directly, which skips
        /// both the IsVisible notification and VisibilityChanged.
        /// </summary>
        protected bool _isVisible;
        private ITranslationContainer _translationContainer;
        /// <summary>
        /// Holds the container saved by Dispose until ReInitialise puts it back.
        /// </summary>
        private ITranslationContainer _translationContainerBackup;
        private TraceResultWrapper _parent;
        /// <summary>
        /// Holds the parent saved by Dispose until ReInitialise reattaches it.
        /// </summary>
        private TraceResultWrapper _parentBackup;
        private RelayCommand _toggleVisibilityCommand;
        private bool _isExpanded;
        private bool _isSelected;
        private bool _isEnabled;

        public event EventHandler VisibilityChanged;
        public event EventHandler SelectedChanged;

        protected TraceResultContentItemWrapper(ITranslationContainer translationContainer, TraceResultWrapper parent, Color color)
        {
            TranslationContainer = translationContainer;
            Parent = parent;
            // Parent is read right after being set, so a null parent throws here; the expansion
            // state is copied once and not kept in sync afterwards.
            IsExpanded = Parent.IsExpanded;
            IsEnabled = true;
            Color = color;

            // Flips through the IsVisible setter, so each toggle raises the IsVisible notification
            // and VisibilityChanged.
            ToggleVisibilityCommand = new RelayCommand(o => IsVisible = !IsVisible);
        }

        #region commands
        /// <summary>
        /// context menu command for toggling the visibility of a trace channel
        /// </summary>
        public RelayCommand ToggleVisibilityCommand
        {
            get
            {
                return _toggleVisibilityCommand;
            }
            set
            {
                _toggleVisibilityCommand = value;
                this.OnPropertyChanged("ToggleVisibilityCommand");
            }
        }
        #endregion

        public virtual bool IsVisible
        {
            get
            {
                return _isVisible;
            }

            set
            {
                // Assigning the current value returns early, so repeated sets raise no
                // notification and no VisibilityChanged.
                if (_isVisible == value)
                {
                    return;
                }
                _isVisible = value;
                this.OnPropertyChanged("IsVisible");
                this.InvokeVisibilityChanged();
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                if (_isSelected)
                {
                    // Selected items carry the time they were last selected; deselected items get
                    // DateTime.MinValue, which compares earlier than any real time.
                    SelectionTimeStamp = DateTime.Now;
                }
                else
                {
                    SelectionTimeStamp = DateTime.MinValue;
                }

                this.OnPropertyChanged("IsSelected");
                // SelectionTimeStamp has a private auto-setter without notification, so its change
                // is announced here.
                this.OnPropertyChanged("SelectionTimeStamp");
                this.InvokeSelectedChanged();
            }
        }

        public DateTime SelectionTimeStamp { get; private set; }
        /// <summary>
        /// the color assosiated with this result
        /// </summary>
        public Color Color
        {
            get
            {
                return _color;
            }

            set
            {
                _color = value;
                this.OnPropertyChanged("Color");
            }
        }
        public ITranslationContainer TranslationContainer
        {
            get
            {
                return _translationContainer;
            }

            set
            {
                _translationContainer = value;
                this.OnPropertyChanged("TranslationContainer");
            }
        }

        /// <summary>
        /// the parent of this <see cref="Zallevia.Tool.Drives.UIBase.Helpers.Trace.TraceResultContentItemWrapper"/>
        /// </summary>
        public TraceResultWrapper Parent
        {
            get
            {
                return _parent;
            }

            private set
            {
                // Unsubscribing first stops the old parent from holding a reference to this item
                // and forwarding its changes after the parent is replaced.
                if (_parent != null)
                {
                    _parent.PropertyChanged -= ParentOnPropertyChanged;
                }
                _parent = value;
                if (_parent != null)
                {
                    _parent.PropertyChanged += ParentOnPropertyChanged;
                }
                this.OnPropertyChanged("Parent");
            }
        }

        private void ParentOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only ComponentPath is forwarded; other parent changes such as IsExpanded are not
            // passed on.
            if (e?.PropertyName == "ComponentPath")
            {
                OnPropertyChanged("ComponentPath");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Content items always report false, unlike header entries.
        /// </summary>
        public bool IsHeader
        {
            get
            {
                return false;
            }
        }
        public FullComponentPath ComponentPath
        {
            get
            {
                // Returns null once Dispose has cleared Parent.
                return Parent?.ComponentPath;
            }
        }

        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                if (_isExpanded == value)
                {
                    return;
                }
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                if (_isEnabled == value)
                {
                    return;
                }
                _isEnabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }
        /// <summary>
        /// the <see cref="TraceResult"/> wrapped in this Wrapper
        /// </summary>
        public abstract object Container
        {
            get;
        }

        public abstract string DisplayName { get; }

        public abstract int OrderIndex { get; }
        public abstract int ChannelId { get; }

        protected void InvokeVisibilityChanged()
        {
            // Raised from the IsVisible setter only when the value actually changes.
            VisibilityChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void InvokeSelectedChanged()
        {
            // Virtual so derived classes can add work around the SelectedChanged event.
            SelectedChanged?.Invoke(this, EventArgs.Empty);
        }


        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            // Every caller in this class passes the property name explicitly, so CallerMemberName
            // only applies when the argument is left out.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void Dispose()
        {
            // The backups are taken before the properties are cleared, otherwise ReInitialise
            // would restore nulls.
            _translationContainerBackup = TranslationContainer;
            _parentBackup = Parent;
            TranslationContainer = null;
            // Setting Parent to null goes through its setter and unsubscribes from the parent's
            // PropertyChanged.
            Parent = null;
            ToggleVisibilityCommand = null;
            // An empty property name tells bound views that every property may have changed, so
            // they re-read all values.
            OnPropertyChanged(string.Empty);
        }

        public virtual void ReInitialise()
        {
            TranslationContainer = _translationContainerBackup;
            Parent = _parentBackup;
             // Dispose set the command to null, so a new one is built here; IsVisible, IsSelected
             // and the other state are left as they were.
             ToggleVisibilityCommand = new RelayCommand(o => IsVisible = !IsVisible);
        }
    }
}
