/*
 * Bindable wrapper around one IProjectMetadata that exposes display values: name, location, dates,
 * users, description, component count and preview image. Most getters tolerate a null metadata
 * object by returning null, zero or "-", and in that case the constructor skips all setup. When
 * the metadata raises MetadataChanged, an empty property name is raised so bindings re-read every
 * property. PreviewImage decodes the image on each read and updates HasImage as a side effect.
 * BrowseToFolderCommand opens the project's directory only for file locations that exist.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModelView.Translations;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.ProjectModelView.ViewModels
{
    public class ProjectInfoViewModel : INotifyPropertyChanged
    {
        private readonly IProjectMetadata _projectInformation;

        private ICommand _browseToFolderCommand;
        /// <summary>
        /// The command is created on first access and reused afterwards.
        /// </summary>
        public ICommand BrowseToFolderCommand => _browseToFolderCommand ?? (_browseToFolderCommand = new RelayCommand(ExecuteBrowseToFolderCommand));
        /// <summary>
        /// These two commands are settable by the owner; nothing in this class assigns them.
        /// </summary>
        public ICommand UseOwnImageCommand { get; set; }
        public ICommand RemoveImageCommand { get; set; }

        private bool _isLocationBrowsable;
        private bool _isEditable;
        private bool _hasImage;

        public event PropertyChangedEventHandler PropertyChanged;

        public ProjectInfoViewModel(IProjectMetadata projectInformation)
        {
            _projectInformation = projectInformation;

            // With null metadata no handler is attached, and IsLocationBrowsable keeps its default
            // of false.
            if(_projectInformation == null)
            {
                return;
            }

            // An empty property name in PropertyChanged means that all properties changed, so
            // every binding refreshes after any metadata change.
            _projectInformation.MetadataChanged += (sender, s) => OnPropertyChanged(string.Empty);
            // This goes through the setter, so for a Project the same text is written back to
            // project.Description and a Description change is raised.
            Description = _projectInformation.Description;

            if (_projectInformation.Location != null)
            {
                IsLocationBrowsable = _projectInformation.Location.ToString().StartsWith("file:", StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                IsLocationBrowsable = false;
            }
        }

        public bool IsEditable
        {
            get => _isEditable;
            set
            {
                _isEditable = value;
                OnPropertyChanged("IsEditable");
            }
        }
        public bool HasImage
        {
            get => _hasImage;
            set
            {
                _hasImage = value;
                OnPropertyChanged("HasImage");
            }
        }

        public bool IsLocationBrowsable
        {
            get => _isLocationBrowsable;
            set
            {
                _isLocationBrowsable = value;
                OnPropertyChanged("IsLocationBrowsable");
            }
        }

        /// <summary>
        /// Nothing is cached: each read opens a new stream, decodes it and disposes the stream when
        /// the using block ends.
        /// </summary>
        public ImageSource PreviewImage
        {
            get
            {           
                using (Stream imageStream = _projectInformation.CreatePreviewImageStream())
                {
                    if (imageStream == null)
                    {
                        // HasImage is set from inside this getter, so reading PreviewImage can
                        // raise a HasImage change notification.
                        HasImage = false;
                        return null;
                    }
                    return CreateBitmapSourceFromStream(imageStream);
                }
            }
        }

        public string ProjectLocationDescription
        {
            get
            {
                if (_projectInformation == null)
                {
                    return null;
                }

                if (_projectInformation.Location == null)
                {
                    return Resource.ProjectModelView_TemporaryProject;
                }

                // Uri.Scheme is lowercase, so this comparison matches every file URI. Any other
                // scheme is reported as a cloud project.
                if (_projectInformation.Location.Scheme != "file")
                {
                    return Resource.ProjectModelView_CloudProject;
                }

                var fileInfo = new FileInfo(_projectInformation.Location.LocalPath);
                return fileInfo.DirectoryName;
            }
        }

        public string CreationDate
        {
            get
            {
                if (_projectInformation == null)
                {
                    return null;
                }

                // DateTime's default value (year 1, midnight) is treated as unset and shown as
                // "-". Any other date is formatted with the current culture.
                return _projectInformation.CreationDate == default(DateTime) 
                    ? "-" 
                    : _projectInformation.CreationDate.ToString(CultureInfo.CurrentCulture);
            }
        }

        public string CreationUser => _projectInformation?.CreatedBy ?? "-";

        public string ModifiedDate
        {
            get
            {
                if (_projectInformation == null)
                {
                    return null;
                }

                return _projectInformation.ModifiedDate == default(DateTime) 
                    ? "-" 
                    : _projectInformation.ModifiedDate.ToString(CultureInfo.CurrentCulture);
            }
        }

        public string ModifiedUser => _projectInformation?.LastModifiedBy ?? "-";

        public string ProjectName => _projectInformation?.Name;

        public string Description
        {
            get => _projectInformation?.Description;
            set
            {
                // Only a concrete Project can be edited. For other metadata implementations the
                // value is dropped and no change is raised.
                if(_projectInformation is Project project)
                {
                    project.Description = value;  
                    OnPropertyChanged("Description");
                }                              
            }
        }

        public int ComponentCount
        {
            get
            {
                if (_projectInformation == null)
                    return 0;
                return _projectInformation.ComponentCount;
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void ExecuteBrowseToFolderCommand(object arg)
        {
            // ProjectLocationDescription is a directory path only for file locations, and the
            // Exists check skips folders that are missing. The directory path is then handed to
            // Process.Start, which opens it through the shell.
            if (IsLocationBrowsable && Directory.Exists(ProjectLocationDescription))
            {
                System.Diagnostics.Process.Start(ProjectLocationDescription);
            }
        }

        private BitmapSource CreateBitmapSourceFromStream(Stream bitmapStream)
        {
            if (bitmapStream == null)
            {
                throw new ArgumentNullException(nameof(bitmapStream));
            }
            try
            {
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.StreamSource = bitmapStream;
                // OnLoad makes EndInit read the whole stream, so the caller's using block can
                // dispose the stream right after this returns.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.EndInit();
                // Freezing makes the bitmap read-only, so it can be used from threads other than
                // the one that created it.
                image.Freeze();
                HasImage = true;
                return image;
            }
            catch (Exception)
            {
                // Decoding failures are swallowed: the caller gets null and HasImage becomes
                // false.
                HasImage = false;
            }

            return null;
        }
    }
}
