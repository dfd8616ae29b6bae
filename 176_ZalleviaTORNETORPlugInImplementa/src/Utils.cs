using System;
using System.IO;


namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    /// <summary>
    /// Utility class containing static helper methods
    /// </summary>
    public sealed class Utils
    {
        #region ctor

        /// <summary>
        /// Hide the standard constructor because the class only contains static methods
        /// </summary>
        private Utils()
        {
        }
        #endregion

        #region public methods

        /// <summary>
        /// Create a temporary directory
        /// </summary>
        /// <returns>A DirectoryInfo instance for the newly created directory.</returns>
        public static DirectoryInfo CreateTempDirectory()
        {
            // Get TEMP-Directory
            string tempDirPath = Path.GetTempPath();

            // Get Filename for temp Directory
            string tempDir = Guid.NewGuid().ToString();

            // Create temp directory
            DirectoryInfo directoryInfo = Directory.CreateDirectory(Path.Combine(tempDirPath, tempDir));

            return directoryInfo;
        }

        /// <summary>
        /// Copies the contents of a directory to another directory.
        /// </summary>
        /// <param name="sourceDirectory">The directory to copy.</param>
        /// <param name="targetDirectory">The directory to create and copy all contents of the source directory to.</param>
        /// <param name="callbackMethod">A method which is called after copying a file or directory.</param>
        /// <param name="overwriteExistingFile">A method which is called when a file with the same name exists. If null all existing files are overwritten.</param>
        public static void CopyDirectory(string sourceDirectory, string targetDirectory, CopyDirectoryProgressCallback callbackMethod, CopyDirectoryFileExistsCallback overwriteExistingFile)
        {
            DirectoryInfo source = new DirectoryInfo(sourceDirectory);
            DirectoryInfo target = new DirectoryInfo(targetDirectory);

            if (source.Exists)
            {
                if (!target.Exists)
                    target.Create();

                foreach (FileInfo file in source.GetFiles())
                {
                    FileInfo targetFile = new FileInfo(Path.Combine(target.FullName, file.Name));
                    if (overwriteExistingFile == null || !targetFile.Exists || overwriteExistingFile(file.Name, targetFile, file))
                        file.CopyTo(targetFile.FullName, true);

                    if (callbackMethod != null)
                        callbackMethod();
                }

                foreach (DirectoryInfo directory in source.GetDirectories())
                {
                    DirectoryInfo sub = target.CreateSubdirectory(directory.Name);
                    CopyDirectory(directory.FullName, sub.FullName, callbackMethod, overwriteExistingFile);
                    try
                    {
                        sub.LastWriteTimeUtc = directory.LastWriteTimeUtc;
                    }
                    catch
                    { }

                    if (callbackMethod != null)
                        callbackMethod();
                }

                try
                {
                    target.LastWriteTimeUtc = source.LastWriteTimeUtc;
                }
                catch
                { }
            }
            else
            {
                throw new DirectoryNotFoundException("Source directory is not existent!");
            }
        }

        /// <summary>
        /// Removes all contents of a directory, including the directory itself.
        /// </summary>
        /// <param name="directory">The directory to remove.</param>
        /// <param name="callbackMethod">A method which is called after removing an object (inculding all subobjects).</param>
        public static void RemoveDirectoryContents(string directory, RemoveDirectoryContentsProgressCallback callbackMethod)
        {
            DirectoryInfo current = new DirectoryInfo(directory);

            if (current.Exists)
            {
                foreach (DirectoryInfo directoryInfo in current.GetDirectories())
                {
                    RemoveDirectoryContents(directoryInfo.FullName, callbackMethod);
                    if ((directoryInfo.Attributes & FileAttributes.ReadOnly) != 0)
                        directoryInfo.Attributes ^= FileAttributes.ReadOnly;
                    directoryInfo.Delete(true);
                    
                    if (callbackMethod != null)
                        callbackMethod();
                }

                foreach (FileInfo fileInfo in current.GetFiles())
                {
                    if ((fileInfo.Attributes & FileAttributes.ReadOnly) != 0)
                        fileInfo.Attributes ^= FileAttributes.ReadOnly;
                    fileInfo.Delete();
                    
                    if (callbackMethod != null)
                        callbackMethod();
                }
            }
        }

        /// <summary>
        /// Count files and directories in a directory
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public static int CountFiles(DirectoryInfo directory)
        {
            int sum = 0;
            if (directory.Exists)
            {
                 foreach (DirectoryInfo dirInfo in directory.GetDirectories())
                     sum += CountFiles(dirInfo) + 1;

                sum += directory.GetFiles().Length;
            }

            return sum;
        }
        #endregion

        #region delegates

        /// <summary>
        /// A delegate wrapping the method to be called if a file with the same name already exists in the target directory.
        /// </summary>
        public delegate bool CopyDirectoryFileExistsCallback(string fileName, FileInfo oldFile, FileInfo newFile);

        /// <summary>
        /// A delegate wrapping the method to be called after copying a file or directory.
        /// </summary>
        public delegate void CopyDirectoryProgressCallback();

        /// <summary>
        /// A delegate wrapping the method to be called after removing an object (inculding all subobjects).
        /// </summary>
        public delegate void RemoveDirectoryContentsProgressCallback();
        #endregion
    }
}
