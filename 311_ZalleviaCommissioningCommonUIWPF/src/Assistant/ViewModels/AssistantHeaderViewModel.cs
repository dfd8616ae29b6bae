/*
 * Holds the display state of one assistant header row (title, image, validity, warning, selection,
 * enabled and mandatory flags) and raises PropertyChanged so WPF bindings refresh when any of it
 * changes. The constructor tries to load a placeholder image from a pack URI and stores the result
 * as both the current and the default header image. Deleting goes through DeleteCommand, which
 * calls the virtual OnDelete. Derived classes supply real behaviour by overriding OnDelete,
 * Warnings, IsLastInGroup, IsMandatory and AutomationId.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;

namespace Zallevia.Commissioning.Common.UI.WPF.Assistant.ViewModels
{
    /// <summary>
    /// Using this is simpler than using the AssistantProperyCategoryViewModel if you have only one row
    /// Base for AssistantProperyCategoryViewModel
    /// </summary>
    public class AssistantHeaderViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as the same image object as _headerImage, so the placeholder stays reachable
        /// after HeaderImage is replaced.
        /// </summary>
        private BitmapImage _defaultHeaderImage;
        private bool _hasWarning;
        private BitmapImage _headerImage;
        private bool _isDeleteVisible;
        private bool _isEnabled = true;
        private bool _isLastInGroup;
        private bool _isMandatory = true;
        private bool _isSelected;
        private bool _isValid = true;
        private bool _isValidVisible;
        private string _title;

        public AssistantHeaderViewModel(string title)
        {
            _title = title;

            // If the resource cannot be loaded, the exception is swallowed and _headerImage stays
            // null, so both images start out null.
            try
            {
                _headerImage = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Commissioning.Common.UI.WPF;component/Resources/ImagePlaceholder.png"));
            }
            // Can cause COM Exception in Unit test
            catch { }

            // Set through the property, so PropertyChanged is raised, but nothing can have
            // subscribed yet during construction.
            DefaultHeaderImage = _headerImage;

            // The command forwards to OnDelete, which does nothing in this base class.
            DeleteCommand = new RelayCommand(OnDelete);
        }

        public BitmapImage HeaderImage
        {
            get => _headerImage;
            set
            {
                // An equal image raises no notification; only the two image setters and
                // IsLastInGroup have this check.
                if (Equals(value, _headerImage)) { return; }

                _headerImage = value;
                OnPropertyChanged();
            }
        }

        public BitmapImage DefaultHeaderImage
        {
            get => _defaultHeaderImage;
            set
            {
                if (Equals(value, _defaultHeaderImage)) { return; }

                _defaultHeaderImage = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Returns true if the control is the last in a stack
        /// e.g. in a AxisAssistant there are 5 groups where the Axis were created
        /// </summary>
        public virtual bool IsLastInGroup
        {
            get => _isLastInGroup;
            set
            {
                if (Equals(value, _isLastInGroup)) { return; }
                _isLastInGroup = value;
                OnPropertyChanged();
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                // Unlike the image setters, this and the other plain setters raise PropertyChanged
                // even when the value is unchanged.
                _title = value;
                OnPropertyChanged();
            }
        }

        public bool IsValid
        {
            get => _isValid;
            set
            {
                _isValid = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True if the checkmark should be visible
        /// </summary>
        public bool IsValidVisible
        {
            get => _isValidVisible;
            set
            {
                _isValidVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True if the delete icon should be visible
        /// </summary>
        public bool IsDeleteVisible
        {
            get => _isDeleteVisible;
            set
            {
                _isDeleteVisible = value;
                OnPropertyChanged();
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged();
            }
        }

        public bool HasWarning
        {
            get => _hasWarning;
            set
            {
                _hasWarning = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The base class reports no warnings by returning null, so callers must handle null rather
        /// than an empty array.
        /// </summary>
        public virtual string[] Warnings => null;

        public virtual string AutomationId { get; set; }

        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                OnPropertyChanged();
            }
        }

        public virtual bool IsMandatory
        {
            get => _isMandatory;
            set
            {
                _isMandatory = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public RelayCommand DeleteCommand { get; }

        /// <summary>
        /// Override this to act on a delete; commandParameter is whatever the binding passes to
        /// DeleteCommand.
        /// </summary>
        protected virtual void OnDelete(object commandParameter) { }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so a call from the Title setter
        /// raises the event for "Title".
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call means raising a change with no subscribers does nothing
            // instead of throwing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
