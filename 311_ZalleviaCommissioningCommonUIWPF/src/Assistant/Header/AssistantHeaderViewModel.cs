/*
 * Holds the display state of one assistant page header for WPF data binding: title, image,
 * validity, selection, enablement, warnings and delete visibility. Each property setter ends in
 * OnPropertyChanged, which takes the calling property's name, so bound views refresh. HeaderImage
 * and IsLastInGroup skip the event when the value is unchanged, while the other setters raise it
 * on every assignment. The constructor loads a placeholder image and wires DeleteCommand to
 * OnDelete, and subclasses can override OnDelete, Warnings, IsMandatory and IsLastInGroup.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

using Zallevia.Commissioning.Common.UI.WPF.Assistant.Header;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;

namespace Zallevia.Commissioning.Common.UI.WPF.Assistant.Header
{
    [Obsolete("Do not build a \"multi page assistant\" yourself with \"AssistantHeaderListControl\" anymore. Use MultiPageAssistantView with \"AssistantPageViewModelBase\" instead.")]
    public class AssistantHeaderViewModel : INotifyPropertyChanged, IAssistantPageHeaderViewModel
    {
        private bool _hasWarnings;
        private BitmapSource _headerImage;
        private bool _isDeleteVisible;
        private bool _isLastInGroup;
        private bool _isSelected;
        private bool _isValidVisible;

        private string _title;
        /// <summary>
        /// A new header starts enabled, mandatory and valid; the other flags start false and the
        /// image starts null.
        /// </summary>
        private bool _isEnabled = true;
        private bool _isMandatory = true;
        private bool _isValid = true;

        public AssistantHeaderViewModel(string title)
        {
            _title = title;

            // If the pack resource can't be loaded, the exception is swallowed and the header
            // keeps a null image.
            try
            {
                _headerImage = new BitmapImage(new Uri("pack://application:,,,/Zallevia.Commissioning.Common.UI.WPF;component/Resources/ImagePlaceholder.png"));
            }
            catch (Exception)
            {

            }
            // The field already holds this value, so the setter's Equals check returns early and
            // this line raises no PropertyChanged.
            HeaderImage = _headerImage;
            // Invoking the command runs the virtual OnDelete, which is empty in this class.
            DeleteCommand = new RelayCommand(this.OnDelete, null);
        }

        public BitmapSource HeaderImage
        {
            get => _headerImage;
            set
            {
                // This is the static object.Equals, so a null value compared with a null current
                // image counts as equal without throwing.
                if (Equals(value, _headerImage))
                    return;

                _headerImage = value;
                OnPropertyChanged();
            }
        }

        public RelayCommand DeleteCommand { get; }

        public virtual bool IsLastInGroup
        {
            get => _isLastInGroup;
            set
            {
                if (value.Equals(_isLastInGroup))
                    return;
                _isLastInGroup = value;
                OnPropertyChanged();
            }
        }

        public string Title
        {
            get => _title;
            // Unlike HeaderImage, this setter and the plain bool setters below notify even when
            // the new value equals the old one.
            set
            {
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

        public bool IsValidVisible
        {
            get => _isValidVisible;
            set
            {
                _isValidVisible = value;
                OnPropertyChanged();
            }
        }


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

        public bool HasWarnings
        {
            get => _hasWarnings;
            set
            {
                _hasWarnings = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Returns null unless a subclass overrides it, even when HasWarnings is true.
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

        /// <summary>
        /// Empty hook reached through DeleteCommand; subclasses override it to react to a delete
        /// request.
        /// </summary>
        protected virtual void OnDelete(object commandParameter)
        {
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call does nothing when no handler is attached; for a call from
            // the IsSelected setter, propertyName is "IsSelected".
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
