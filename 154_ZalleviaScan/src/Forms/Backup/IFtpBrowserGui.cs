/*
 * Describes a browser view that raises a directory-change event and is fed file names, directory
 * names, the working directory and progress text, with FileList exposing a list of strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace Zallevia.Scan.Forms.Backup
{
    public interface IFtpBrowserGui
    {
        event EventHandler<BackupOptions.DirChangeArgs> OnDirectoryChange;
        void SetFtpFileList(string[] files);
        void SetFtpDirectoryList(string[] directories);
        void SetWorkingDirectory(string directory);
        void SetProgressText(string progress);
        List<string> FileList { get; }
    }
}
