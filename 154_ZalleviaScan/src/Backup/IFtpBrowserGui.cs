/*
 * View contract for a remote FTP browser: the presenter pushes file, directory, working-directory
 * and progress text in, and learns of directory changes through OnDirectoryChange.
 */
using System;
using System.Collections.Generic;


namespace Zallevia.Scan.Backup
{
    public interface IFtpBrowserGui
    {
        List<string> FileList { get; }

        event EventHandler<DirChangeArgs> OnDirectoryChange;

        void SetFtpFileList(string[] files);
        void SetFtpDirectoryList(string[] directories);
        void SetWorkingDirectory(string directory);
        void SetProgressText(string progress);
        void ClearFileList();
    }
}
