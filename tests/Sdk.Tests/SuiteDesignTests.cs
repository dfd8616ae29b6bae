using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;
using Zallevia.DialogService;
using Zallevia.Suite.Design;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;

namespace Sdk.Tests
{
    public class LazyProgressDialogTests
    {
        private class RecordingDialogService : IDialogService
        {
            public readonly List<IProgressDialog> Shown = new List<IProgressDialog>();
            public Task ShowProgressDialogAsync(IProgressDialog progressDialog)
            {
                lock (Shown) Shown.Add(progressDialog);
                return Task.CompletedTask;
            }
            public Task ShowCustomDialogAsync(ICustomDialog customDialog) { throw new NotSupportedException(); }
            public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog fileDialog) { throw new NotSupportedException(); }
            public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog fileDialog) { throw new NotSupportedException(); }
            public Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog) { throw new NotSupportedException(); }
            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, params DialogButton[] buttons) { throw new NotSupportedException(); }
            public Task<(DialogResult dialogResult, string username, string password)> ShowExtendedPasswordDialogAsync(IExtendedPasswordDialog extendedPasswordDialog) { throw new NotSupportedException(); }
            public event EventHandler DialogOpening { add { } remove { } }
            public event EventHandler DialogClosed { add { } remove { } }
            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons) { throw new NotSupportedException(); }
            public Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, DialogButton[] nonRememberableButtons) { throw new NotSupportedException(); }
            public Task<int?> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, bool isReturningSavedResult, params DialogButton[] buttons) { throw new NotSupportedException(); }
            public Task<(DialogResult dialogResult, string password)> ShowPasswordDialogAsync(string message, string caption, DialogIcon icon) { throw new NotSupportedException(); }
            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction) { throw new NotSupportedException(); }
            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, IEnumerable<string> nonRememberableResults) { throw new NotSupportedException(); }
            public Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, bool isReturningSavedResult) { throw new NotSupportedException(); }
            public void ShowGrayScreenOverlay() { }
            public void HideGrayScreenOverlay() { }
        }

        [Fact]
        public async Task ShortOperationNeverShowsTheDialog()
        {
            var service = new RecordingDialogService();
            var progress = new ProgressDialogViewModel();
            var lazy = new LazyProgressDialog(service, progress, 400);
            await lazy.UpdateAsync("Loading", "step 1", 10);
            lazy.Dispose();
            await Task.Delay(700);
            Assert.Empty(service.Shown);
            Assert.True(progress.HasCompleted);
            Assert.Equal("step 1", progress.Message);
        }

        [Fact]
        public async Task LongOperationShowsTheDialogAfterTheDelayUnlessSuspended()
        {
            var service = new RecordingDialogService();
            var lazy = new LazyProgressDialog(service, 50);
            await lazy.SuspendAsync();
            await lazy.UpdateAsync("Copying", "file 1");
            await lazy.WaitAsync();
            Assert.Empty(service.Shown); // suspended: held back
            Assert.False(lazy.IsProgressStarted);

            await lazy.ResumeAsync();
            Assert.Single(service.Shown);
            Assert.True(lazy.IsProgressStarted);
            Assert.Equal("Copying", service.Shown[0].Caption);

            await lazy.UpdateMessageAsync("file 2");
            Assert.Equal("file 2", service.Shown[0].Message);
        }
    }

    public class DateItemComparerTests
    {
        private class Item : IVersionedItem
        {
            public string Version { get; set; }
            public DateTime VersionDate { get; set; }
        }

        [Fact]
        public void VersionsOfOneDateAreOrderedByNumber()
        {
            var comparer = DateItemComparer.Default;
            Assert.True(comparer.Compare(new Item { Version = "FO0005_60_G14_0.rzp" }, new Item { Version = "FO0005_60_G110_0.rzp" }) < 0);
            // a build number of a time stamp sorts as text
            Assert.True(comparer.Compare(new Item { Version = "Build 20240101120000" }, new Item { Version = "Build 20240102120000" }) < 0);
        }
    }
}
