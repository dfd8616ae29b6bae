/*
 * Models one project entry in a backstage list, built from a ProjectDescriptor.
 * LoadProjectPreviewAsync asks the project manager for the metadata at the descriptor's location.
 * On success it wraps the result in a ProjectInfoViewModel for the details panel.
 * IsLoadingProjectInfo, IsLoadingFailed and IsItemValid report the load state to bindings, and
 * each setter raises a change only when the value actually differs.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    public class ProjectPreviewViewModel : INotifyPropertyChanged
    {
        private readonly IProjectManager _projectManager;
        private bool _isItemValid;
        private IProjectMetadata _projectInformation;
        private bool _isLoadingFailed;
        private bool _isLoadingProjectInfo;

        private ProjectInfoViewModel _projectInfoViewModel;

        public ProjectPreviewViewModel(ProjectDescriptor projectDescriptor, IProjectManager projectManager)
        {
            _projectManager = projectManager;
            ProjectDescriptor = projectDescriptor;
        }


        public event PropertyChangedEventHandler PropertyChanged;

        #region properties

        public ProjectDescriptor ProjectDescriptor { get; set; }
        public bool IsEnabled => true;
        public bool IsLastInGroup => false;

        /// <summary>
        /// The setter is private, so only LoadProjectPreviewAsync changes this flag.
        /// </summary>
        public bool IsItemValid
        {
            get
            {
                return _isItemValid;
            }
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
            get
            {
                return _isLoadingFailed;
            }
            set
            {
                if (value.Equals(_isLoadingFailed))
                {
                    return;
                }
                _isLoadingFailed = value;
                OnPropertyChanged(nameof(IsLoadingFailed));
            }
        }

        public bool IsLoadingProjectInfo
        {
            get
            {
                return _isLoadingProjectInfo;
            }
            set
            {
                if (value.Equals(_isLoadingProjectInfo))
                {
                    return;
                }
                _isLoadingProjectInfo = value;
                OnPropertyChanged(nameof(IsLoadingProjectInfo));
            }
        }

        public string ProjectName
        {
            get
            {
                return ProjectDescriptor?.Name;
            }
        }


        public string PreviewLocation
        {
            get
            {
                if (ProjectDescriptor == null)
                {
                    return null;
                }

                // cloud project
                if (ProjectDescriptor.Location.Scheme != "file")
                {
                    return Resources.Suite_CloudProject;
                }

                // normal project
                return Zallevia.ProjectModel.Core.Extensions.GetBeautifiedUri(ProjectDescriptor.Location);
            }
        }

        public ProjectInfoViewModel ProjectInfoViewModel
        {
            get
            {
                return _projectInfoViewModel;
            }
            set
            {
                if (value == _projectInfoViewModel)
                {
                    return;
                }
                _projectInfoViewModel = value;
                OnPropertyChanged();
            }
        }
        #endregion

        /// <summary>
        /// State sequence: before the await, loading is true and failed and valid are false. On
        /// success, loading is false, valid is true and then a new ProjectInfoViewModel is
        /// assigned. On failure, loading is false and failed is true, and ProjectInfoViewModel
        /// keeps its previous value.
        /// </summary>
        public async Task LoadProjectPreviewAsync()
        {
            IsLoadingProjectInfo = true;
            IsLoadingFailed = false;
            IsItemValid = false;
            try
            {
                _projectInformation = await _projectManager.GetProjectMetadataAsync(ProjectDescriptor.Location);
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

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
