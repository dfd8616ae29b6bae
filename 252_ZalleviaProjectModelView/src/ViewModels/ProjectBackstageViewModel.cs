/*
 * Builds the backstage menu for a project application and decides which page shows first and
 * whether the current project may be closed. The constructor stores the controller, default
 * folder, file filter, folder-based flag and conversion function, then InitBackstageItems creates
 * the pages in display order (New, Open, Information, Save, Save As, Close), passing the shared
 * controller and dialog service to all but the Close page. CloseProjectProcedure asks about
 * unsaved changes and saves either through the Save page or through
 * ComputerViewModel.SaveAsProcedureAsync. When no page is selected yet, OnShowBackstage picks a
 * starting page from the project's CanSave and IsDirty flags.
 */
using System;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ProjectModel.Core;
using Zallevia.ProjectModelView.Translations;
using System.IO;
using System.Threading.Tasks;

namespace Zallevia.ProjectModelView.ViewModels
{
    /// <summary>
    /// ViewModel class for the view that will be displayed when using the backstage.
    /// </summary>
    public class ProjectBackstageViewModel : BackstageViewModel
    {
        #region Fields
        private readonly ProjectController projectController;
        private readonly Uri defaultPath;
        private readonly string projectFileFilter;
        private readonly bool isFolderBased;
        /// <summary>
        /// Of the page references, saveViewModel is used again by CloseProjectProcedure, and
        /// informationViewModel, saveAsViewModel and openViewModel by OnShowBackstage.
        /// </summary>
        private NewViewModel newViewModel;
        private MultiItemViewModel openViewModel;
        private InformationViewModel informationViewModel;
        private SaveViewModel saveViewModel;
        private MultiItemViewModel saveAsViewModel;
        private BackstageItemViewModel archiveViewModel;
        private CloseProgramViewModel closeProgramViewModel;
        /// <summary>
        /// Handed unchanged to the Open and Save As pages; this class never calls it.
        /// </summary>
        private readonly Func<Uri, Task<Uri>> _conversionFunc;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectBackstageViewModel"/> class.
        /// </summary>
        /// <param name="projectController">The project controller.</param>
        /// <param name="dialogService">The dialog service.</param>
        /// <param name="defaultPath">The default path.</param>
        /// <param name="projectFileFilter">The project file filter.</param>
        /// <param name="isFolderBased">Show whether the old project format folder based or file based.</param>
        /// <param name="conversionFunc">A function providing the possibility to convert project files while opening etc.</param>
        public ProjectBackstageViewModel(ProjectController        projectController,
                                         IDialogService           dialogService,
                                         Uri                      defaultPath,
                                         string                   projectFileFilter,
                                         bool                     isFolderBased,
                                         Func<Uri, Task<Uri>> conversionFunc)
        {
            this.projectController = projectController;
            this.defaultPath = defaultPath;
            this.projectFileFilter = projectFileFilter;
            DialogService = dialogService;
            this.isFolderBased = isFolderBased;
            _conversionFunc = conversionFunc;
            UseAnimations = false;
            // Runs last because the pages are built from the fields and DialogService assigned
            // above; calling it earlier would give them null values.
            InitBackstageItems();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the dialog service.
        /// </summary>
        public IDialogService DialogService { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Returns true when closing may go on and false when the user cancels; after a save, the
        /// save's own bool result is returned. A project that is not loaded, or loaded but not
        /// dirty, returns true without any dialog.
        /// </summary>
        public virtual async Task<bool> CloseProjectProcedure()
        {
            if (projectController.CurrentProjectLoaded && projectController.CurrentProject.IsDirty)
            {
                //present option to save changes on a project that can be saved
                if (projectController.CurrentProject.CanSave)
                {
                    var dialogCaption = Resource.ProjectModelView_YouHaveUnsavedChanges;
                    var dialogMessage = Resource.ProjectModelView_WantToSaveYourChangesTo + $" \"{projectController.CurrentProject.Name}\"?";
                    var result = await DialogService.ShowMessageDialogAsync(dialogMessage, dialogCaption, DialogIcon.MessageIcon,
                                                                            new DialogButton(Resource.ProjectModelView_Save, 
                                                                                             1, true),
                                                                            new DialogButton(Resource.ProjectModelView_DontSave, 
                                                                                             2),
                                                                            new DialogButton(Resource.ProjectModelView_Cancel, 
                                                                                             3,
                                                                                             isCancel: true));
                    //"Save" or "Dont Save" or "Cancel" was pressed
                    if (result == 1)
                    {

                        // The outcome of the save decides the result, so a save that reports false
                        // keeps this procedure from approving the close.
                        return await saveViewModel.SaveAsync();
                    }

                    // Result 2 (Don't Save) matches neither test and falls through to the final
                    // return true, dropping the changes. For example, a dirty saveable project
                    // plus Don't Save gives true.
                    if(result == 3)
                    {
                        return false;
                    }
                }
                //Present option to save the project under a new location
                else
                {
                    // Here the project cannot be saved to its current location, so choosing Save
                    // leads into a Save As flow rooted at the default folder.
                    var dialogCaption = Resource.ProjectModelView_YouHaveUnsavedChanges;
                    var dialogMessage = Resource.ProjectModelView_WantToSaveTheCurrentProject;
                    var result = await DialogService.ShowMessageDialogAsync(dialogMessage, dialogCaption, DialogIcon.MessageIcon,
                                                                            new DialogButton(Resource.ProjectModelView_Save, 
                                                                                             1, true),
                                                                            new DialogButton(Resource.ProjectModelView_DontSave, 
                                                                                             2),
                                                                            new DialogButton(Resource.ProjectModelView_Cancel, 
                                                                                             3,
                                                                                             isCancel: true));
                    //"Save" or "Dont Save" or "Cancel" was pressed
                    if (result == 1)
                    {
                        // LocalPath turns the default folder URI into a file-system path, and the
                        // folder is created if missing so the save-as procedure starts in an
                        // existing directory.
                        var path = defaultPath.LocalPath;
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        return await ComputerViewModel.SaveAsProcedureAsync(path, isFolderBased,
                                                                            projectFileFilter,
                                                                            projectController,
                                                                            DialogService);
                    }

                    if (result == 3)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Called when [show backstage].
        /// </summary>
        public override void OnShowBackstage()
        {
            base.OnShowBackstage();
            // An existing selection is kept, so showing the backstage again returns to the page
            // last used.
            if (SelectedItem!=null)
            {
                return;
            }
            // A saveable project opens on Information. An unsaved project that cannot be saved in
            // place opens on Save As, and anything else opens on Open.
            if (projectController.CurrentProject.CanSave)
            {
                SelectedItem=informationViewModel;
            }
            else if (projectController.CurrentProject.IsDirty)
            {
                SelectedItem = saveAsViewModel;
            }
            else
            {
                SelectedItem = openViewModel;
            }
        }

        /// <summary>
        /// Inits the backstage items.
        /// </summary>
        private void InitBackstageItems()
        {
            //New...
            newViewModel = new NewViewModel(this, projectController, DialogService);
            // The order of the Add calls sets the order of the pages in BackstageItems.
            BackstageItems.Add(newViewModel);
            //Open...
            openViewModel = new OpenViewModel(this, projectController, DialogService, defaultPath,
                                              projectFileFilter, _conversionFunc);
            BackstageItems.Add(openViewModel);
            //Information
            informationViewModel = new InformationViewModel(this, projectController, DialogService)
                                   {
                                       IsLastInGroup = true
                                   };
            // IsLastInGroup is set only on Information and Save As.
            BackstageItems.Add(informationViewModel);
            //Save
            saveViewModel = new SaveViewModel(this, projectController, DialogService);
            BackstageItems.Add(saveViewModel);
            //Save As
            saveAsViewModel = new SaveAsViewModel(this, projectController, DialogService, defaultPath,
                                                  projectFileFilter, isFolderBased, _conversionFunc)
                              {
                                  IsLastInGroup = true
                              };
            BackstageItems.Add(saveAsViewModel);
            //Close
            closeProgramViewModel = new CloseProgramViewModel(this);
            BackstageItems.Add(closeProgramViewModel);
        }
        #endregion
    }
}
