using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;
using Zallevia.Tool.CommonUIComponents.Helpers;

namespace Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels
{
    /// <summary>
    /// Viewmodel for a wizard header.
    /// </summary>
    public class WizardHeaderViewModel : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Imagesource of the header image
        /// </summary>
        private BitmapImage _headerImage;

        /// <summary>
        /// Default header image
        /// </summary>
        private BitmapImage _defaultHeaderImage;

        private bool _isValid = true;
        private bool _isEnabled = true;
        private bool _isLastInGroup;
        private bool _isMandatory = true;
        private string _title;
        private bool _isSelected;
        private bool _isValidVisible;
        private bool _isDeleteVisible;
        private bool _hasWarning;

        #endregion

        /// <summary>
        /// Initializes the WizardHeaderViewModel for a certain title
        /// </summary>
        /// <param name="title"></param>
        public WizardHeaderViewModel(string title)
        {
            _title = title;

            try
            {
                _headerImage = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Tool.Drives.UIBase;component/Images/ImagePlaceholder.png"));
            }
            catch
            {

            }

            DefaultHeaderImage = _headerImage;
            DeleteCommand = new RelayCommand(OnDelete);
        }

        #region Events

        /// <summary>
        /// Implements a PropertyChanged event for notifications.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Public members

        /// <summary>
        /// Define the source of the header image
        /// </summary>
        public BitmapImage HeaderImage
        {
            get => _headerImage;
            set
            {
                if (Equals(value, _headerImage))
                {
                    return;
                }
                _headerImage = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The default header image
        /// </summary>
        public BitmapImage DefaultHeaderImage
        {
            get => _defaultHeaderImage;
            set
            {
                if (Equals(value, _defaultHeaderImage))
                {
                    return; 
                }
                _defaultHeaderImage = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Command to delete the page this viewmodel belongs to
        /// </summary>
        public RelayCommand DeleteCommand { get; }

        /// <summary>
        /// Indicates if this element is the last in a group of elements.
        /// </summary>
        public virtual bool IsLastInGroup
        {
            get => _isLastInGroup;
            set
            {
                if (value.Equals(_isLastInGroup))
                {
                    return;
                }
                _isLastInGroup = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Title of wizard page
        /// </summary>
        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Indocates if this page is valid.
        /// </summary>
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
        /// Inidicates if the valid symbol is visible.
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
        /// Inidicates if the Delete icon is visible.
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

        /// <summary>
        /// Indicates if this page is the selected one.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Indicates if this page has any warnings attached.
        /// </summary>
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
        /// Warnings for this page.
        /// </summary>
        public virtual string[] Warnings => null;

        /// <summary>
        /// Indicates if this page is enabled.
        /// </summary>
        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                _isEnabled = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Indicates if this page is mandatory, therfore it can not be deleted when implementing deletable pages.
        /// </summary>
        public virtual bool IsMandatory
        {
            get => _isMandatory;
            set
            {
                _isMandatory = value;
                OnPropertyChanged();
            }
        }
        #endregion

        /// <summary>
        ///  Hooks on the command for deleting this page.
        /// </summary>
        /// <param name="obj"></param>
        protected virtual void OnDelete(object obj)
        {
        }


        /// <summary>
        /// Raises the propertyChanged event
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
