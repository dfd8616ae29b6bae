/*
 * Wraps one file path for a list entry, exposing its name, whether it has the .pck extension, and
 * delete, edit and export commands. Delete hands the wrapper to a callback supplied by its
 * creator. Edit builds a rename wizard whose result flows into UpdateFileName, which moves the
 * file on disk and then refreshes FilePath, IsPckFile and FileName. Export copies the file to a
 * path chosen in a save dialog. FileName and Wizard raise PropertyChanged so bound views refresh,
 * and edit and export can execute only while IsPckFile is true.
 */
using Zallevia.ClosedLoopSimulation.Interfaces;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.CommonUIComponents.Contract;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Wizards;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation.ControlModuleHmiPageViewModel
{
    public class CdsbFileWrapper : INotifyPropertyChanged
    {
        public string FileExtension { get; private set; }

        public const string PckExtension = ".pck";

        private readonly ILogic _logic;
        private readonly IHostDialogService _hostDialogService;
        /// <summary>
        /// Invoked by Delete with this wrapper, so the creator decides how the entry is removed.
        /// </summary>
        private readonly Action<CdsbFileWrapper> _deleteAction;
        private ChangeNameWizard _wizard;
        private string _fileName;

        public CdsbFileWrapper(ILogic logic, IHostDialogService hostDialogService, string filePath, Action<CdsbFileWrapper> deleteAction)
        {
            _logic = logic;
            _hostDialogService = hostDialogService;
            _deleteAction = deleteAction;
            FilePath = filePath;
            // Path.GetExtension returns null for a null path, so the block below is skipped and
            // IsPckFile stays false; FileExtension is set only here and is not updated after a
            // rename.
            FileExtension = Path.GetExtension(FilePath);

            if (FilePath != null)
            {
                // Lower-casing first makes ".PCK" and ".pck" both count as package files.
                IsPckFile = FileExtension?.ToLower() == PckExtension;
                FileName = Path.GetFileName(FilePath);
            }

            DeleteRelayCommand = new RelayCommand(o => Delete());
            EditRelayCommand = new RelayCommand(o => Edit(), () => IsPckFile);
            ExportRelayCommand = new RelayCommand(o => Export(), () => IsPckFile);
        }

        private void Export()
        {
            var openFileDialog = new Zallevia.Tool.CommonUIComponents.Contract.LocalFileDialog
            {
                Multiselect = false,
                CheckPathExists = true,
                DefaultExt = PckExtension,
                InitialDirectory = "%HOMEPATH%",
                Filter = Translation.ControlModulePckFilesText + " (*.pck)|*.pck",
                FileName = FileName,
            };

            var dialogTask = _hostDialogService?.ShowSaveFileDialogAsync(openFileDialog);
            if (dialogTask != null)
            {
                // Blocks the calling thread until the save dialog closes, so the chosen name can
                // be read from the dialog object below.
                dialogTask.Wait();

                if (dialogTask.Result == DialogResult.Ok && !string.IsNullOrWhiteSpace(openFileDialog.FileName))
                {
                    try
                    {
                        // Overwrite is true, so an existing file at the target is replaced; any
                        // exception is reported with the permission error dialog.
                        File.Copy(FilePath, openFileDialog.FileName, true);
                    }
                    catch (Exception)
                    {
                        _ = _hostDialogService?.ShowMessageDialogAsync(Translation.ControlModuleWritePermissionErrorText,
                                                                   Translation.ControlModulePermissionErrorHeader,
                                                                   DialogIcon.Question, DialogButtons.Ok);
                    }
                }
            }
        }

        private void Edit()
        {
            // Cleared first so a previous wizard is dropped even when one of the early returns
            // below is taken.
            Wizard = null;

            if (string.IsNullOrWhiteSpace(FilePath))
            {
                return;
            }

            var directory = Path.GetDirectoryName(FilePath);
            if (string.IsNullOrWhiteSpace(directory))
            {
                return;
            }

            // Adds one for the separator between directory and file name.
            var fullDirectoryPathLength = directory.Length + 1;

            // The name limit leaves room for directory, separator and extension, e.g. directory
            // "C:\Data" gives 259 - 8 - 4 = 247 characters.
            Wizard = new ChangeNameWizard(s => UpdateFileName(s),
                Path.GetFileNameWithoutExtension(FilePath),
                Translation.ParameterisationCdsbFileNameText,
                Translation.ParameterisationCdsbFileNameDescriptionText,
                PckExtension,
                MaximumWindowsFilePathLength - fullDirectoryPathLength - PckExtension.Length,
                Translation.ParameterisationCdsbParameterFileNameText);
            Wizard.ShowWizard = true;
        }

        private void Delete()
        {
            _deleteAction?.Invoke(this);
        }

        public string FilePath { get; private set; }

        public string FileName
        {
            get => _fileName;
            private set
            {
                _fileName = value;
                OnPropertyChanged();
            }
        }

        public bool IsPckFile { get; private set; }

        public RelayCommand DeleteRelayCommand { get; private set; }
        public RelayCommand EditRelayCommand { get; private set; }
        public RelayCommand ExportRelayCommand { get; private set; }

        public ChangeNameWizard Wizard
        {
            get => _wizard;
            set
            {
                _wizard = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public const int MaximumWindowsFilePathLength = 259;

        public void UpdateFileName(string newFileName)
        {
            if (FilePath == null)
            {
                return;
            }

            // FileInfo resolves the path to a full one, so a relative FilePath is moved within its
            // resolved directory.
            var directory = new FileInfo(FilePath).Directory?.FullName;
            if (directory == null)
            {
                return;
            }

            // newFileName is appended as given, so its own extension decides IsPckFile afterwards.
            var updatedFilePath = directory + "\\" + newFileName;
            try
            {
                File.Move(FilePath, updatedFilePath);
            }
            catch (Exception)
            {
                _ = _hostDialogService?.ShowMessageDialogAsync(Translation.ControlModuleWritePermissionErrorText,
                                                               Translation.ControlModulePermissionErrorHeader,
                                                               DialogIcon.Question, DialogButtons.Ok);
                // On failure the wrapper keeps its old path, name and pck flag, matching the
                // unmoved file.
                return;
            }

            FilePath = updatedFilePath;
            // Recomputed from the new path, so a name without .pck turns IsPckFile off.
            if (FilePath != null) IsPckFile = Path.GetExtension(FilePath).ToLower() == PckExtension;
            // Set last so the change notification fires only after the move succeeded.
            FileName = newFileName;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
