using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModelView.Infrastructure;
using Zallevia.ProjectModelView.Translations;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.ProjectModelView.ViewModels
{
    /// <summary>
    /// ViewModel for the information backstage item.
    /// </summary>
    public class InformationViewModel:BackstageItemViewModel
    {
        #region Fields
        private ProjectInfoViewModel _projectInfoViewModel;
        private ICommand _useOwnImageCommand;
        private ICommand _removeImageCommand;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InformationViewModel"/> class.
        /// </summary>
        /// <param name="backstageViewModel">The backstage view model.</param>
        /// <param name="projectController">The project controller.</param>
        /// <param name="dialogService">The dialog service.</param>
        public InformationViewModel(BackstageViewModel backstageViewModel, ProjectController projectController, IDialogService dialogService)
        {
            DialogService = dialogService;
            BackstageViewModel = backstageViewModel;
            ProjectController = projectController;
            // Caption is a fixed literal, not a translated resource like the other captions.
            Caption = "Information";
            Icon = ControlIcons.GetIcon("info2");
            AutomationId = "7B3B1894-BE34-4841-8213-0715E0B8BB67";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the project info view model used for displaying the project info.
        /// </summary>
        public ProjectInfoViewModel ProjectInfoViewModel
        {
            get => _projectInfoViewModel;
            set
            {
                if (ReferenceEquals(value, _projectInfoViewModel))
                {
                    return;
                }

                _projectInfoViewModel = value;
                OnPropertyChanged(nameof(ProjectInfoViewModel));
            }
        }

        /// <summary>
        /// Gets the dialog service.
        /// </summary>
        public IDialogService DialogService { get; }

        /// <summary>
        /// Gets the project controller.
        /// </summary>
        public ProjectController ProjectController { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Called when [navigate to item].
        /// </summary>
        public override void OnNavigateToItem()
        {
            base.OnNavigateToItem();
            // A new info view model is built on each visit so it shows the project that is current
            // at that moment. The commands are created once and reused across visits.
            ProjectInfoViewModel = new ProjectInfoViewModel(ProjectController.CurrentProject)
                                   {
                                       IsEditable=true,
                                       UseOwnImageCommand = _useOwnImageCommand ?? (_useOwnImageCommand = new AsyncRelayCommand(ExecuteUseOwnImageCommandAsync)),
                                       RemoveImageCommand = _removeImageCommand ?? (_removeImageCommand = new RelayCommand(ExecuteRemoveImageCommandAsync))
                                   };
        }

        /// <summary>
        /// Executes the Remove image command.
        /// </summary>
        /// <param name="arg">The parameter is not used.</param>
        private void ExecuteRemoveImageCommandAsync(object arg)
        {           
            // The parameter is unused; the current project is always the target.
            ProjectController.CurrentProject.RemovePreviewImage();
        }

        /// <summary>
        /// Executes the Use own image command.
        /// </summary>
        /// <param name="arg">The parameter is not used.</param>
        private async Task ExecuteUseOwnImageCommandAsync(object arg)
        {
            // CheckFileExists makes the dialog reject names of files that do not exist.
            var fileDialog=new FileDialogViewModel
                           {
                               Filter = Resource.ProjectModelView_ImageFiles,
                               CheckFileExists=true
                           };
            var result=await DialogService.ShowOpenFileDialogAsync(fileDialog);
            // Any result other than Ok, such as a cancel, leaves the image unchanged.
            if (result==DialogResult.Ok)
            {
                try
                {
                    // The stream is opened read-only and closed right after SetNewPreviewImage
                    // returns.
                    using (var fileStream=new FileStream(fileDialog.FileName, FileMode.Open, FileAccess.Read))
                    {
                        ProjectController.CurrentProject.SetNewPreviewImage(fileStream, Path.GetFileName(fileDialog.FileName), true);
                    }
                }
                catch (Exception ex)
                {
                    // Errors opening or reading the file are shown to the user with the exception
                    // text and not rethrown.
                    await DialogService.ShowMessageDialogAsync(Resource.ProjectModelView_CannotLoadImage+ ex.Message, Resource.ProjectModelView_Error, DialogIcon.Error, DialogButtons.Ok);
                }
            }
        }
        #endregion
    }
}
