/*
 * Extends the document download by acting on its result: once data has arrived, it is written to a
 * temporary file, which is then either opened with the program the shell associates with it or,
 * when there is none, copied to a place the user picks. This runs as the completion hook, which
 * the base workflow calls before it sets the local tag and before it disposes the result, so the
 * buffer is still usable here. Messages are not silenced, because the base constructor is called
 * without the silent flag.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.Common.Commandline;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core.Common;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.Common.Utilities;
using IContentHandler = Zallevia.MyProjects.Facade.Interfaces.IContentHandler;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Workflow to open a document.
    /// </summary>
    /// <seealso cref="DocumentDownloadWorkflow" />
    public class DocumentOpenWorkflow : DocumentDownloadWorkflow
    {
        private readonly TemporaryFolderManager _temporaryFolderManager;

        public DocumentOpenWorkflow(
            IContentHandler contentHandler,
            DocumentDownloadInfo downloadInfo) : base(contentHandler, downloadInfo)
        {
            // Temporary files go through the shared TemporaryFolderManager instance.
            _temporaryFolderManager = TemporaryFolderManager.Instance;
        }

        protected override async Task OnCompletedAsync(ServiceResult<IBuffer> serviceResult)
        {
            // A failed or empty download does nothing here; the base workflow reports the error.
            if (serviceResult?.Data != null)
            {
                DocumentDownloadInfo.ActionText = Resources.SuiteCore_ActionOpeningFile;
                DocumentDownloadInfo.ProgressValue = "100%";
                // The stream is disposed only after the file has been saved and then opened or
                // copied.
                using (var stream = serviceResult.Data.Open())
                {
                    var path =
                        _temporaryFolderManager.SaveFileStream(stream, DocumentDownloadInfo.DocumentInfo.Name);
                    // An empty or whitespace result means the shell found no associated program,
                    // so the user is offered a save dialog instead.
                    if (!string.IsNullOrWhiteSpace(FindExecutable(path)))
                    {
                        FluentProcess.Create()
                            .WithFileName(path)
                            .Start();
                    }
                    else
                    {
                        var (fileName, option) =
                            await MessageHandler.SelectFileToSaveAsync(null, null, null, fileName: DocumentDownloadInfo.DocumentInfo.Name);
                        if (option == MessageOption.Ok)
                        {
                            // An empty file name after OK copies nothing.
                            if (string.IsNullOrWhiteSpace(fileName)) return;
                            // An existing file at the chosen path is overwritten.
                            File.Copy(path, fileName, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the command line for opening a file
        /// </summary>
        /// <param name="path">The file path filename.</param>
        /// <returns>Command line</returns>
        private string FindExecutable(string path)
        {
            // The shell writes the associated program's path into this 1024-character buffer; the
            // wrapper returns whatever text it holds afterwards.
            var lpResult = new StringBuilder(1024);
            FindExecutable(path, string.Empty, lpResult);
            return lpResult.ToString();
        }

        /// <summary>
        /// P/Invoke into shell32; the wrapper ignores the return value and only reads the buffer.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern long FindExecutable(string lpFile, string lpDirectory, StringBuilder lpResult);
    }
}
