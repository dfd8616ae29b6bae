/*
 * Wraps an IProjectMetadata for binding in the backstage project details panel. Getters turn the
 * metadata into display strings: "-" stands in for an unset date or user, and null or 0 is
 * returned when there is no metadata at all. If the metadata raises PropertyChanged, the wrapper
 * re-raises it with an empty name so every binding re-reads. PreviewImage decodes a new image
 * stream on each read and sets HasImage from the outcome. BrowseToFolderCommand opens the
 * project's folder only for file: locations.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.Properties;
using Zallevia.Theme.Infrastructure;
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    public class ProjectInfoViewModel : INotifyPropertyChanged
    {
        #region Implementation of INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// May be null. Every getter except PreviewImage checks for null before use.
        /// </summary>
        private readonly IProjectMetadata _projectInformation;

        private ICommand _browseToFolderCommand;

        private bool _isLocationBrowsable;

        private bool _isEditable;
        private bool _hasImage;

        public ProjectInfoViewModel(IProjectMetadata projectInformation)
        {
            _projectInformation = projectInformation;

            // With no metadata there is no subscription, and Description and IsLocationBrowsable
            // keep their defaults.
            if (_projectInformation == null)
            {
                return;
            }

            if (_projectInformation is INotifyPropertyChanged notifyingProjectInformation)
            {
                // An empty property name tells WPF that all properties changed, so one metadata
                // change refreshes every getter here.
                notifyingProjectInformation.PropertyChanged += (sender, s) => OnPropertyChanged(string.Empty);
            }

            // This goes through the setter, which writes the same value back into the metadata and
            // raises a change for Description.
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

        #region Commands

        /// <summary>
        /// Created on first access and cached for later reads.
        /// </summary>
        public ICommand BrowseToFolderCommand =>
            _browseToFolderCommand ??
            (_browseToFolderCommand = new RelayCommand(ExecuteBrowseToFolderCommand));

        #endregion
        public ICommand UseOwnImageCommand { get; set; }

        public ICommand RemoveImageCommand { get; set; }

        #region Properties

        public bool IsEditable
        {
            get { return _isEditable; }
            set
            {
                _isEditable = value;
                OnPropertyChanged(nameof(IsEditable));
            }
        }

        public bool HasImage
        {
            get { return _hasImage; }
            set
            {
                _hasImage = value;
                OnPropertyChanged(nameof(HasImage));

            }
        }


        public bool IsLocationBrowsable
        {
            get { return _isLocationBrowsable; }
            set
            {
                _isLocationBrowsable = value;
                OnPropertyChanged(nameof(IsLocationBrowsable));
            }
        }


        public ImageSource PreviewImage
        {
            get
            {
                // A fresh stream is requested on every read and disposed once decoding ends. A
                // null stream means there is no image.
                using (Stream previewImageStream = _projectInformation.CreatePreviewImageStream())
                {
                    if (previewImageStream == null)
                    {
                        HasImage = false;
                        return null;
                    }

                    // CreateBitmapSourceFromStream sets HasImage to true or false itself.
                    return CreateBitmapSourceFromStream(previewImageStream);
                }
            }
        }


        public string ProjectLocationDescription
        {
            get
            {
                // empty location
                if (_projectInformation == null)
                {
                    return null;
                }

                // temporary project
                if (_projectInformation.Location == null)
                {
                    return Resources.Suite_TemporaryProject;
                }

                // cloud project
                if (_projectInformation.Location.Scheme != "file")
                {
                    return Resources.Suite_CloudProject;
                }

                // normal project
                return new FileInfo(_projectInformation.Location.LocalPath).DirectoryName;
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

                // default(DateTime) counts as "not set" and shows "-". A missing metadata object
                // gives null instead.
                if (_projectInformation.CreationDate == default(DateTime))
                {
                    return "-";
                }
                return _projectInformation.CreationDate.ToString(CultureInfo.CurrentCulture);
            }
        }

        public string CreationUser
        {
            get
            {
                // A missing metadata object and a null CreatedBy both show "-", unlike the date
                // getters, which return null without metadata.
                return _projectInformation?.CreatedBy == null ? "-" : _projectInformation.CreatedBy;
            }
        }


        public string ModifiedDate
        {
            get
            {
                if (_projectInformation == null)
                {
                    return null;
                }

                if (_projectInformation.ModifiedDate == default(DateTime))
                {
                    return "-";
                }
                return _projectInformation.ModifiedDate.ToString(CultureInfo.CurrentCulture);
            }
        }

        public string ModifiedUser
        {
            get
            {
                return _projectInformation?.LastModifiedBy == null ? "-" : _projectInformation.LastModifiedBy;
            }
        }


        public string ProjectName
        {
            get
            {
                return _projectInformation?.Name;
            }
        }

        public string Description
        {
            get
            {
                return _projectInformation?.Description;
            }
            set
            {
                // Without metadata the value is dropped and no change is raised.
                if (_projectInformation != null)
                {
                    _projectInformation.Description = value;
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        public int ComponentCount
        {
            get
            {
                if (_projectInformation == null)
                {
                    return 0;
                }
                return (_projectInformation.ComponentCount);
            }
        }

        #endregion
        /// <summary>
        /// CallerMemberName fills in the calling property's name when no name is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #region Private methods

        private void ExecuteBrowseToFolderCommand(object arg)
        {
            // Directory.Exists is false for a null path or a folder that no longer exists, so only
            // an existing folder is handed to the shell.
            if (IsLocationBrowsable && Directory.Exists(ProjectLocationDescription))
            {
                Process.Start(ProjectLocationDescription);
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
                BitmapImage bitmapSource = new BitmapImage();
                bitmapSource.BeginInit();
                bitmapSource.StreamSource = bitmapStream;
                // OnLoad reads all the image data during EndInit, which is required because the
                // caller disposes the stream right after.
                bitmapSource.CacheOption = BitmapCacheOption.OnLoad;
                bitmapSource.EndInit();
                // Freezing makes the bitmap read-only so it can be used from any thread.
                bitmapSource.Freeze();
                HasImage = true;
                return bitmapSource;
            }
            catch (Exception)
            {
                HasImage = false;
            }

            return null;
        }
        #endregion
    }
}
