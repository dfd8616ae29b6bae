using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xunit;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation.ControlModuleHmiPageViewModel;

namespace Drives.Tests
{
    /// <summary>
    /// 067: a parameter file on a control module's drive, as the control module page lists it.
    /// </summary>
    public class ControlModuleFileTests
    {
        [Fact]
        public void ExportingOverAnExistingFileReplacesIt()
        {
            var source = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pck");
            var target = Path.GetTempFileName();
            try
            {
                File.WriteAllText(source, "drive parameters");
                File.WriteAllText(target, "older export");
                // the user picks the existing file in the save dialog and confirms to overwrite it
                var dialogs = new SaveDialogs(target);
                var file = new CdsbFileWrapper(null, dialogs, source, null);

                file.ExportRelayCommand.Execute(null);

                Assert.Equal("drive parameters", File.ReadAllText(target));
                Assert.Empty(dialogs.Messages);
            }
            finally
            {
                File.Delete(source);
                File.Delete(target);
            }
        }

        private sealed class SaveDialogs : IHostDialogService
        {
            private readonly string _fileName;

            public SaveDialogs(string fileName) => _fileName = fileName;

            public List<string> Messages { get; } = new List<string>();

            public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog saveFileDialog)
            {
                saveFileDialog.FileName = _fileName;
                return Task.FromResult(DialogResult.Ok);
            }

            public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, params DialogButton[] buttons)
            {
                Messages.Add(text);
                return Task.FromResult(0);
            }

            public Task ShowCustomDialogAsync(ICustomDialog customDialog) => throw new NotSupportedException();
            public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog openFileDialog) => throw new NotSupportedException();
            public Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog) => throw new NotSupportedException();
            public Task ShowProgressDialogAsync(IProgressDialog progressDialog) => throw new NotSupportedException();
            public Task ShowOverlayPageAsync(ViewReference view) => throw new NotSupportedException();
            public Task HideOverlayPageAsync() => throw new NotSupportedException();
            public void Dispose() { }
        }
    }
}
