using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Documents.Contract;
using Zallevia.Documents.Contract.HostService;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.Contract.Navigation;

namespace Zallevia.ToolSuite.Core
{
    // BootstrapperBase.CreateHostServices hands these to every plug-in the core starts without a user interface, as the
    // REST server does; the WPF suite hands its own. Nothing is shown: each
    // request is logged and answered as a user who closes the dialog would answer it.

    /// <summary>
    /// The dialog service of a suite without a user interface: a message dialog answers with its default button, else
    /// its cancel button; file and folder dialogs are cancelled; custom and progress dialogs are only logged.
    /// </summary>
    public class DummyHostDialogService : IHostDialogService
    {
        private readonly Log _logger;

        public DummyHostDialogService(Log logger)
        {
            _logger = logger;
        }

        public Task ShowCustomDialogAsync(ICustomDialog customDialog)
        {
            _logger.Info(() => $"No user interface: custom dialog '{customDialog?.Caption}' not shown.");
            return Task.CompletedTask;
        }

        public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, params DialogButton[] buttons)
        {
            _logger.Info(() => $"No user interface: message '{caption}': {text}");
            var answer = buttons?.Where(b => b.IsDefault).Concat(buttons.Where(b => b.IsCancel)).Select(b => (int?)b.Id).FirstOrDefault();
            return Task.FromResult(answer ?? (int)DialogResult.None);
        }

        public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog openFileDialog) => Cancelled("open file");

        public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog saveFileDialog) => Cancelled("save file");

        public Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog) => Cancelled("folder browser");

        public Task ShowProgressDialogAsync(IProgressDialog progressDialog)
        {
            _logger.Info(() => $"No user interface: progress '{progressDialog?.Caption}' not shown.");
            return Task.CompletedTask;
        }

        public Task ShowOverlayPageAsync(ViewReference view) => Task.CompletedTask;

        public Task HideOverlayPageAsync() => Task.CompletedTask;

        public void Dispose()
        {
        }

        private Task<DialogResult> Cancelled(string dialog)
        {
            _logger.Info(() => $"No user interface: {dialog} dialog cancelled.");
            return Task.FromResult(DialogResult.Cancel);
        }
    }

    /// <summary>
    /// The navigation service of a suite without a user interface: there is nothing to navigate to, so a request is
    /// logged and completes.
    /// </summary>
    public class DummyHostNavigationService : INavigationService
    {
        private readonly Log _logger;

        public DummyHostNavigationService(Log logger)
        {
            _logger = logger;
        }

        public Task NavigateToAsync(Uri uri)
        {
            _logger.Info(() => $"No user interface: navigation to '{uri}' ignored.");
            return Task.CompletedTask;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The documents service of a suite without a user interface and without the documents store: no document is known,
    /// opened or fetched.
    /// </summary>
    public class DummyHostDocumentsService : IDocumentsAccess
    {
        private readonly Log _logger;

        public DummyHostDocumentsService(Log logger)
        {
            _logger = logger;
        }

        public IEnumerable<DocumentMetaData> GetDocumentsMetaData(string partNumber, Guid typeId, string twoLetterIsoLanguageName)
        {
            return Enumerable.Empty<DocumentMetaData>();
        }

        public IEnumerable<DocumentMetaData> GetDocumentsMetaData(string partNumber, Guid typeId)
        {
            return Enumerable.Empty<DocumentMetaData>();
        }

        public bool OpenDocument(DocumentMetaData documentMetaData)
        {
            _logger.Info(() => "No user interface: document not opened.");
            return false;
        }

        public bool EnsureDocumentsAvailiableOffline(IEnumerable<DocumentMetaData> documents)
        {
            return false;
        }

        public Document? GetDocument(DocumentMetaData documentMetaData)
        {
            return null;
        }
    }
}
