/*
 * Leads the user through choosing where an export goes: a save-file dialog for one item or a
 * folder browser for several. For a single file, the chosen name is passed through the caller's
 * correction function. If the correction changes the name, the user can accept the corrected name,
 * pick again or cancel. The result is left in FilePath or Folder, and the method returns false on
 * any cancel.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Zallevia.DialogService;
using Zallevia.Plugin.Contract.Services;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.Views.Dialogs;
using Zallevia.ToolSuite.ViewModels.Dialogs;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Workflows
{
    internal class ExportDialogGuidance
    {
        private readonly IDialogService _dialogService;

        public ExportDialogGuidance(IDialogService dialogService)
        {
            _dialogService = dialogService;
        }

        public string? FilePath { get; private set; }
        public string? Folder { get; private set; }

        /// <summary>
        /// Asks the user for the target file of a single export or the target folder of a multiple export.
        /// </summary>
        public async Task<bool> ExportAsync(bool singleExport, string description, string extension, string fileName, string caption, string correctFileNameMessage, System.Func<string, string> correctFileName)
        {
            // Both results are cleared first, so a folder export leaves FilePath null and a single
            // export leaves Folder null.
            FilePath = null;
            Folder = null;
            if (singleExport)
            {
                // Null on the first pass; after a No to the correction prompt the dialog reopens
                // in the folder and with the name last chosen.
                string? directory = null;
                bool fileNameOk = false;
                do
                {
                    // For example, description "CSV data" and extension "csv" give the filter "CSV
                    // data (*.csv)|*.csv".
                    var dialog = new FileDialogViewModel
                    {
                        Title = Core.Properties.Resources.SuiteCore_SaveAs,
                        Filter = description + " (*." + extension + ")|*." + extension,
                        DefaultExt = extension,
                        AddExtension = true,
                        OverwritePrompt = true,
                        CheckFileExists = false,
                        FileName = fileName,
                        InitialDirectory = directory
                    };
                    var result = await _dialogService.ShowSaveFileDialogAsync(dialog);
                    if (result == DialogResult.Cancel)
                    {
                        return false;
                    }

                    FilePath = dialog.FileName;
                    // GetDirectoryName returns null for a root path, which falls back to the
                    // current folder.
                    directory = Path.GetDirectoryName(FilePath) ?? ".\\";
                    fileName = Path.GetFileNameWithoutExtension(FilePath);
                    // The extension is taken from the chosen file, so one the user typed is kept;
                    // C:\out\plan.v2.txt gives the name "plan.v2" and the extension "txt".
                    extension = Path.GetExtension(FilePath).Replace(".", string.Empty);
                    string correctedFileName = correctFileName(fileName);
                    // For example, if the function turns "my plan" into "my_plan" the user is
                    // asked: Yes uses the corrected name in the chosen folder, No loops back to
                    // the save dialog, and Cancel ends the export with false.
                    if (fileName != correctedFileName)
                    {
                        DialogResult buttonPressed = await ConfirmFilenameCorrectionAsync(_dialogService, correctFileNameMessage,
                            fileName + "." + extension, correctedFileName + "." + extension, caption);
                        if (buttonPressed == DialogResult.Cancel)
                        {
                            return false;
                        }
                        if (buttonPressed == DialogResult.Yes)
                        {
                            FilePath = Path.Combine(directory, correctedFileName + "." + extension);
                            fileNameOk = true;
                            // continue jumps to the loop condition, which now ends the loop.
                            continue;
                        }

                    }
                    else
                    {
                        fileNameOk = true;
                        continue;
                    }

                } while (fileNameOk == false);
            }
            else
            {
                var dialog = new FolderBrowserDialogViewModel
                {
                    Title = Core.Properties.Resources.SuiteCore_SelectFolder
                };
                var result = await _dialogService.ShowFolderBrowserDialogAsync(dialog);
                if (result == DialogResult.Cancel)
                {
                    return false;
                }

                Folder = dialog.SelectedPath;
            }

            return true;
        }

        private static async Task<DialogResult> ConfirmFilenameCorrectionAsync(IDialogService dialogService, string correctFileNameMessage, string fileName,
            string correctedFileName, string caption)
        {
            var buttons = DialogButtons.YesNoCancel;
            // The first button is replaced by a new DialogButton with the same label and id and
            // its two flags set to true and false.
            var buttonClone = buttons[0];
            buttons[0] = new DialogButton(buttonClone.Label, buttonClone.Id, true, false);
            // Regex.Unescape turns escape sequences written in the resource text, such as \n, into
            // real characters; {0} and {1} receive the original and corrected names, and the int
            // result is cast to DialogResult.
            return (DialogResult)await dialogService.ShowMessageDialogAsync(
                Regex.Unescape(string.Format(correctFileNameMessage, fileName, correctedFileName)),
                caption + " Export", DialogIcon.Warning, buttons);
        }
    }
}
