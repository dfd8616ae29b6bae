/*
 * Implements IFileManager with thin pass-throughs to System.IO and one workflow for handing a
 * stream to the user. OpenFileFromStream first writes the stream into the shared temporary
 * download folder. It then asks the Windows shell, through FindExecutable, whether a program is
 * associated with the file. If one is, the file is started in place. If not, a save dialog lets
 * the user move the file to a location they choose.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Zallevia.Common.Commandline;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core.Managers.File;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.Common.Utilities;

namespace Zallevia.ToolSuite.Managers.File
{
    public class FileManager : IFileManager
    {
        private readonly SystemInstances _systemInstances;
        /// <summary>
        /// Comes from the shared TemporaryFolderManager instance. Every stream passed to
        /// OpenFileFromStream is written into its folder before anything else happens.
        /// </summary>
        private TemporaryFolderManager _temporaryDocumentDownloadFolderManager;

        public FileManager(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            _temporaryDocumentDownloadFolderManager = TemporaryFolderManager.Instance;
        }

        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public bool FileExists(string path)
        {
            return System.IO.File.Exists(path);
        }

        public string ReadAllText(string path)
        {
            return System.IO.File.ReadAllText(path);
        }

        public void WriteAllText(string path, string content)
        {
            System.IO.File.WriteAllText(path, content);
        }

        public void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        public string GetFullPath(string path)
        {
            return Path.GetFullPath(path);
        }

        public string CombinePath(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }

        [DllImport("shell32.dll", EntryPoint = "FindExecutable")]
        private static extern long FindExecutable(string lpFile, string? lpDirectory, StringBuilder lpResult);

        public void OpenFileFromStream(Stream stream, string fileName)
        {
            var temporaryFile = _temporaryDocumentDownloadFolderManager.SaveFileStream(stream, fileName);
            // A program is associated with this file type, so the file is started directly from
            // the temporary folder and stays there.
            if (!string.IsNullOrWhiteSpace(FindExecutable(temporaryFile)))
            {
                FluentProcess.Create().WithFileName(temporaryFile).Start(null, false);
                return;
            }

            // The suggested name is the original file name. CheckFileExists is off so that the
            // user can pick a path that does not exist yet.
            var saveFileDialog = new FileDialogViewModel
            {
                CheckFileExists = false,
                FileName = fileName
            };

            var result = _systemInstances.DialogService.ShowSaveFileDialogAsync(saveFileDialog).ResultEx();
            if (result == DialogResult.Ok)
            {
                // A blank name after confirming leaves the file in the temporary folder. Closing
                // the dialog with any result other than Ok does the same.
                if (string.IsNullOrWhiteSpace(saveFileDialog.FileName))
                {
                    return;
                }
                // Moves rather than copies, so the temporary file is gone afterwards; an existing
                // target is deleted first, so it is overwritten.
                if (System.IO.File.Exists(saveFileDialog.FileName))
                {
                    System.IO.File.Delete(saveFileDialog.FileName);
                }
                System.IO.File.Move(temporaryFile, saveFileDialog.FileName);
            }
        }

        private string FindExecutable(string path)
        {
            // The shell writes the associated program's path into this 1024-character buffer. Its
            // return code is not checked, so an empty string means nothing was written.
            var executable = new StringBuilder(1024);
            FindExecutable(path, string.Empty, executable);
            return executable.ToString();
        }
    }
}
