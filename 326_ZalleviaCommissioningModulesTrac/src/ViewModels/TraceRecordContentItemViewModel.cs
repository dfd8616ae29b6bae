using System;
using System.Linq;
using System.Windows.Media;
using Zallevia.Commissioning.Common.UI.WPF.Extensions;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Wizards;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    /// <summary>
    /// This is a base class for trace record components like Variables, Digital Inputs ...
    /// </summary>
    public abstract class TraceRecordContentItemViewModel : ViewModelBase, IsHeaderContentMarker, IColorable
    {
        private RelayCommand _changeColorCommand;
        private ChangeColorWizard _changeColorPopupWizard;
        private bool _isEnabled;
        private bool _isExpanded;
        private bool _isSelected;
        private TraceRecordViewModel _parent;
        private TraceRecordViewModel _parentBackup;
        private RelayCommand _toggleVisibilityCommand;
        private Enumerations.ColorEnterMode _lastColorEnterMode;

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="parent">TraceRecordViewModel</param>
        protected TraceRecordContentItemViewModel(TraceRecordViewModel parent)
        {
            // Parent goes through its setter so the handler that forwards Header changes is
            // attached; the parent must not be null, since IsExpanded is read from it on the next
            // line.
            Parent = parent;
            // The item starts with its parent's expanded state and is not kept in step with it
            // afterwards.
            IsExpanded = Parent.IsExpanded;
            IsEnabled = true;
            // Rgb is only the starting mode; after each finished wizard the mode the user last
            // picked is reused.
            LastColorEnterMode = Enumerations.ColorEnterMode.Rgb;

            // Subclasses decide what IsVisible stores and whether VisibilityChanged is raised; the
            // command only flips the current value.
            ToggleVisibilityCommand = new RelayCommand(o => { IsVisible = !IsVisible; }, null);
            ChangeColorCommand = new RelayCommand(o => { InvokeChangeColorCommand(); }, null);
        }

        private Enumerations.ColorEnterMode LastColorEnterMode
        {
            get { return _lastColorEnterMode; }
            set { _lastColorEnterMode = value; }
        }

        /// <summary>
        /// Get the container this content belongs to.
        /// </summary>
        public abstract object Container { get; }

        /// <summary>
        /// Display name of content item
        /// </summary>
        public abstract string DisplayName { get; }

        /// <summary>
        /// Order over all contents.
        /// </summary>
        public abstract int OrderIndex { get; }

        /// <summary>
        /// Visibility mode
        /// </summary>
        public abstract bool IsVisible { get; set; }

        /// <summary>
        /// Command to toggle the visibility of the trace drawing
        /// </summary>
        public RelayCommand ToggleVisibilityCommand
        {
            get { return _toggleVisibilityCommand; }
            set
            {
                _toggleVisibilityCommand = value;
                OnPropertyChanged(nameof(ToggleVisibilityCommand));
            }
        }

        /// <summary>
        ///     Get or set if this trace record component is selected.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Setting the same value again returns here, so SelectionTimeStamp keeps its first
                // value and SelectedChanged is not raised twice.
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                if (_isSelected)
                {
                    // The timestamp records when this item was selected, which allows selected
                    // items to be ordered by selection time; DateTime.MinValue marks an unselected
                    // item.
                    SelectionTimeStamp = DateTime.Now;
                }
                else
                {
                    SelectionTimeStamp = DateTime.MinValue;
                }

                OnPropertyChanged(nameof(IsSelected));
                OnPropertyChanged(nameof(SelectionTimeStamp));
                // SelectedChanged is raised only after both property notifications, so handlers
                // see the new IsSelected and SelectionTimeStamp.
                InvokeSelectedChanged();
            }
        }

        /// <summary>
        /// Holds the timestamp of Selection
        /// </summary>
        public DateTime SelectionTimeStamp { get; private set; }

        /// <summary>
        /// Get the parent trace record.
        /// </summary>
        public TraceRecordViewModel Parent
        {
            get { return _parent; }
            private set
            {
                // The handler is detached from the old parent before the field is replaced, so an
                // old parent cannot keep forwarding Header changes after a reparent or dispose.
                if (_parent != null)
                {
                    _parent.PropertyChanged -= ParentOnPropertyChanged;
                }

                _parent = value;
                if (_parent != null)
                {
                    _parent.PropertyChanged += ParentOnPropertyChanged;
                }


                OnPropertyChanged(nameof(Parent));
            }
        }

        /// <summary>
        /// Get or set the enable state.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled == value)
                {
                    return;
                }

                _isEnabled = value;
                OnPropertyChanged(nameof(IsEnabled));
            }
        }

        /// <summary>
        ///     Get the command to change the color.
        /// </summary>
        public RelayCommand ChangeColorCommand
        {
            get { return _changeColorCommand; }
            set
            {
                _changeColorCommand = value;
                OnPropertyChanged(nameof(ChangeColorCommand));
            }
        }

        /// <summary>
        /// Get the wizard to change the color.
        /// </summary>
        public ChangeColorWizard ChangeColorPopupWizard
        {
            get { return _changeColorPopupWizard; }
            set
            {
                _changeColorPopupWizard = value;
                OnPropertyChanged(nameof(ChangeColorPopupWizard));
            }
        }

        /// <summary>
        /// Get the color.
        /// </summary>
        public abstract Color Color { get; set; }

        /// <summary>
        /// Return if this is a header or not.
        /// Trace record components are never a header.
        /// </summary>
        public bool IsHeader
        {
            get { return false; }
        }

        /// <summary>
        /// Get the header.
        /// </summary>
        public IListGroupingControlHeader Header
        {
            // Header always comes from the parent; it is null while the item is disposed and
            // Parent is null.
            get { return Parent?.Header; }
        }

        /// <summary>
        /// Do we want to show an indicator at the left side?
        /// </summary>
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (_isExpanded == value)
                {
                    return;
                }

                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }


        /// <summary>
        /// Used in GroupingListView TreeView style layout to define if to show the Notificationlabel or not in the collapsed layout.
        /// </summary>
        public bool ShowNotification => false;

        /// <summary>
        ///     Gets the ChannelId
        /// </summary>
        public abstract int ChannelId { get; }

        /// <summary>
        ///     Event when the visibility changed.
        /// </summary>
        public event EventHandler VisibilityChanged;

        /// <summary>
        ///     Event when the Selected property changed.
        /// </summary>
        public event EventHandler SelectedChanged;

        /// <summary>
        /// Call this everytime your color has changed.
        /// </summary>
        protected abstract void ColorChanged();

        private void ParentOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a Header change on the parent is passed on, because Header is the only property
            // this item takes from the parent.
            if (e?.PropertyName == nameof(Header))
            {
                OnPropertyChanged(nameof(Header));
            }
        }

        /// <summary>
        ///     Invokes the <see cref="VisibilityChanged" /> event.
        /// </summary>
        protected void InvokeVisibilityChanged()
        {
            VisibilityChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        ///     Invokes the <see cref="SelectedChanged" /> event.
        /// </summary>
        protected virtual void InvokeSelectedChanged()
        {
            SelectedChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <inheritdoc />
        protected override void DisposeManaged()
        {
            // The parent is kept aside so ReInitialize can attach to it again; setting Parent to
            // null also detaches ParentOnPropertyChanged.
            _parentBackup = Parent;
            Parent = null;
            ToggleVisibilityCommand = null;
            ChangeColorCommand = null;
            // An empty property name tells bindings that every property may have changed, so the
            // UI reads the cleared commands and the null Header.
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        ///     Indicates that dispose was called and an init again must be made
        /// </summary>
        public virtual void ReInitialize()
        {
            // This undoes DisposeManaged: the parent is attached again and new commands are built,
            // because disposing nulled the old ones.
            Parent = _parentBackup;
            ToggleVisibilityCommand = new RelayCommand(o => { IsVisible = !IsVisible; }, null);
            ChangeColorCommand = new RelayCommand(o => { InvokeChangeColorCommand(); }, null);
        }

        /// <summary>
        /// Opens the wizard to change the color.
        /// </summary>
        protected void InvokeChangeColorCommand()
        {
            // The property is set to null first, so bindings see a change even if a wizard is
            // already shown and drop the old instance before the new one is shown.
            ChangeColorPopupWizard = null;
            ChangeColorPopupWizard = new ChangeColorWizard(this,CommonColorPicker.DefaultColors.Select(x=>x.ToMediaColor()), LastColorEnterMode)
                                         {ShowWizard = true};
            // The lambda reads ChangeColorPopupWizard when Finished fires, not the instance it was
            // attached to, so a newer wizard's mode is stored if the property was replaced
            // meanwhile.
            ChangeColorPopupWizard.Finished += (a, b) => { LastColorEnterMode = ChangeColorPopupWizard.ColorEnterMode; };
        }
    }
}
