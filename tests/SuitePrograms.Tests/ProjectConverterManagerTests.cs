using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xunit;
using Zallevia.DialogService;
using Zallevia.ToolSuite;
using Zallevia.ToolSuite.Managers;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The suite's (087) conversion of an older project: where the user may put the converted copy.
    /// </summary>
    public class ProjectConverterManagerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "convert-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
        }

        [Fact]
        public void AFolderThatHoldsTheOldProjectIsRefusedAsTargetAndKeepsTheProject()
        {
            var oldPath = Path.Combine(_folder, "work", "plant", "plant.zsp");
            Directory.CreateDirectory(Path.GetDirectoryName(oldPath));
            File.WriteAllText(oldPath, "old project");
            // "work.zsp" beside the folder "work" names that folder, which holds the old project, as the target
            var dialogs = new SavingAsDialogService(Path.Combine(_folder, "work.zsp"));
            var systemInstances = new SystemInstances();
            systemInstances.Register<IDialogService>(dialogs);

            var converted = new ProjectConverterManager(systemInstances).ConversionDialogProcedureAsync(new Uri(oldPath)).Result;

            Assert.Null(converted);
            Assert.Equal("old project", File.ReadAllText(oldPath));
        }

        /// <summary>Answers every message with Ok and the save dialog with the given file names, then with Cancel.</summary>
        private sealed class SavingAsDialogService : IDialogService
        {
            private readonly Queue<string> _fileNames;

            public SavingAsDialogService(params string[] fileNames)
            {
                _fileNames = new Queue<string>(fileNames);
            }

            public event EventHandler DialogOpening;

            public event EventHandler DialogClosed;

            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, params DialogButton[] buttons)
            {
                DialogOpening?.Invoke(this, EventArgs.Empty);
                DialogClosed?.Invoke(this, EventArgs.Empty);
                return Task.FromResult((int)DialogResult.Ok);
            }

            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons) => ShowMessageDialogAsync(message, caption, icon, buttons);

            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, DialogButton[] nonRememberableButtons) => ShowMessageDialogAsync(message, caption, icon, buttons);

            public async Task<int?> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, bool isReturningSavedResult, params DialogButton[] buttons) => await ShowMessageDialogAsync(message, caption, icon, buttons);

            public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog fileDialog)
            {
                if (_fileNames.Count == 0)
                {
                    return Task.FromResult(DialogResult.Cancel);
                }
                fileDialog.FileName = _fileNames.Dequeue();
                return Task.FromResult(DialogResult.Ok);
            }

            public Task ShowCustomDialogAsync(ICustomDialog customDialog) => throw new NotSupportedException();

            public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog fileDialog) => throw new NotSupportedException();

            public Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog) => throw new NotSupportedException();

            public Task ShowProgressDialogAsync(IProgressDialog progressDialog) => throw new NotSupportedException();

            public Task<(DialogResult dialogResult, string username, string password)> ShowExtendedPasswordDialogAsync(IExtendedPasswordDialog extendedPasswordDialog) => throw new NotSupportedException();

            public Task<(DialogResult dialogResult, string password)> ShowPasswordDialogAsync(string message, string caption, DialogIcon icon) => throw new NotSupportedException();

            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction) => throw new NotSupportedException();

            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, IEnumerable<string> nonRememberableResults) => throw new NotSupportedException();

            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, bool isReturningSavedResult) => throw new NotSupportedException();

            public void ShowGrayScreenOverlay()
            {
            }

            public void HideGrayScreenOverlay()
            {
            }
        }
    }
}
