/*
 * Bindable entry for one project in a list; it is built from a ProjectDescriptor and its details
 * are filled in later. LoadProjectPreview asks the controller for the project's metadata and, on
 * success, wraps it in a ProjectInfoViewModel. Three flags track the load state:
 * IsLoadingProjectInfo, IsLoadingFailed and IsItemValid. The flag setters raise PropertyChanged
 * only when the value actually changes. Name and location come straight from the descriptor, so
 * they can be shown before any metadata is loaded.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModelView.Translations;

namespace Zallevia.ProjectModelView.ViewModels
{
    public class ProjectPreviewViewModel : INotifyPropertyChanged
    {
        private readonly ProjectController _projectController;
        private bool _isItemValid;
        private IProjectMetadata _projectInformation;
        private bool _isLoadingFailed;
        private bool _isLoadingProjectInfo;
        private ProjectInfoViewModel _projectInfoViewModel;

        public event PropertyChangedEventHandler PropertyChanged;

        public ProjectDescriptor ProjectDescriptor { get; set; }

        public ProjectPreviewViewModel(ProjectDescriptor projectDescriptor, ProjectController projectController)
        {
            _projectController = projectController;
            ProjectDescriptor = projectDescriptor;
        }

        /// <summary>
        /// These are fixed values: the entry is always enabled and never marked as last in its
        /// group.
        /// </summary>
        public bool IsEnabled => true;
        public bool IsLastInGroup => false;
        public bool IsItemValid
        {
            get => _isItemValid;
            private set
            {
                if (value.Equals(_isItemValid))
                {
                    return;
                }
                _isItemValid = value;
                OnPropertyChanged("IsItemValid");
            }
        }
        public bool IsLoadingFailed
        {
            get => _isLoadingFailed;
            set
            {
                if (value.Equals(_isLoadingFailed))
                {
                    return;
                }
                _isLoadingFailed = value;
                OnPropertyChanged("IsLoadingFailed");
            }
        }
        public bool IsLoadingProjectInfo
        {
            get => _isLoadingProjectInfo;
            set
            {
                if (value.Equals(_isLoadingProjectInfo))
                {
                    return;
                }
                _isLoadingProjectInfo = value;
                OnPropertyChanged("IsLoadingProjectInfo");
            }
        }

        public string ProjectName => ProjectDescriptor?.Name;

        public string PreviewLocation
        {
            get
            {
                if (ProjectDescriptor == null)
                {
                    return null;
                }
                // Non-file locations show the cloud label. File locations show the text returned
                // by GetBeautifiedUri.
                return ProjectDescriptor.Location.Scheme != "file"
                    ? Resource.ProjectModelView_CloudProject
                    : ProjectDescriptor.Location.GetBeautifiedUri() ; // in any case display the location
            }
        }       

        public ProjectInfoViewModel ProjectInfoViewModel
        {
            get => _projectInfoViewModel;
            set
            {
                if (value == _projectInfoViewModel)
                {
                    return;
                }
                _projectInfoViewModel = value;
                OnPropertyChanged("ProjectInfoViewModel");
            }
        }

        /// <summary>
        /// This method is async void, so callers cannot await it. They learn the outcome only
        /// through the flag notifications and the ProjectInfoViewModel change. A call that succeeds
        /// replaces ProjectInfoViewModel with a new instance.
        /// </summary>
        public async void LoadProjectPreview()
        {
            // The flags are reset before the await so that, while the request runs, the UI shows
            // the loading state and no failure from an earlier call.
            IsLoadingProjectInfo = true;
            IsLoadingFailed = false;
            IsItemValid = false;
            try
            {
                _projectInformation = await _projectController.GetProjectMetadataAsync(ProjectDescriptor.Location);
                IsLoadingProjectInfo = false;
                IsLoadingFailed = false;
                IsItemValid = true;
                ProjectInfoViewModel = new ProjectInfoViewModel(_projectInformation);
            }
            catch
            {
                IsLoadingProjectInfo = false;
                IsLoadingFailed = true;
                IsItemValid = false;
            }
        }

        /// <summary>
        /// Notifies the UI that a property has changed to update a certain UI element.
        /// </summary>
        /// <param name="propertyName">Name of the property that has changed</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
