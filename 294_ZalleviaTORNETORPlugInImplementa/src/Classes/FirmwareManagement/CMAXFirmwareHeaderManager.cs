using System;
using System.IO;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement
{
    /// <summary>
    /// CMAX firmware header manager.
    /// </summary>
    public class CMAXFirmwareHeaderManager : FirmwareHeaderManager
    {
        #region Events

        /// <summary>
        /// Occurs when collection has changed.
        /// </summary>
        public event EventHandler CollectionChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CMAXFirmwareHeaderManager"/> class.
        /// </summary>
        /// <param name="serviceProvider">serviceProvider</param>
        public CMAXFirmwareHeaderManager(IEditorServiceProvider serviceProvider)
            : base(new CMAXFirmwareHeaderTemplate(serviceProvider))
        {
        }

        #endregion

        /// <summary>
        /// Gets the CMAX firmware headers.
        /// </summary>
        /// <param name="path">path</param>
        /// <returns>CMAX firmware header collection</returns>
        public CMAXFirmwareHeaderCollection ReadFirmwareHeaders(string path)
        {
            // Each read builds a new collection and notifies subscribers even when the collection
            // is empty.
            CMAXFirmwareHeaderCollection collection = new CMAXFirmwareHeaderCollection(base.ReadFirmwareHeaders(path));

            this.RaiseValueChanged(collection);

            return collection;
        }

        /// <summary>
        /// Raises the value changed event.
        /// </summary>
        /// <param name="collection">firmware headers</param>
        protected void RaiseValueChanged(CMAXFirmwareHeaderCollection collection)
        {
            // raise the event if there are subscribers
            if (this.CollectionChanged != null)
            {
                // The collection is passed as the event argument so that handlers can read it
                // without calling the manager again.
                CommandEventArgs cea = new CommandEventArgs(collection);
                this.CollectionChanged(this, cea);
            }
        }

        #region Organize FirmwareFiles
        
        /// <summary>
        /// Copies the firmware version.
        /// </summary>
        /// <param name="version">version.</param>
        /// <param name="sourcePath">source path.</param>
        /// <param name="destinationPath">destination path.</param>
        public void CopyFirmwareVersion(CMAXVarsT.TypeFirmwareVersionT version, string sourcePath, string destinationPath)
        {
            try 
            {   
                string sourceFileName = string.Empty;
                string destinationFileName = string.Empty;
                
                CMAXFirmwareHeaderCollection firmwareHeaderCollection = new CMAXFirmwareHeaderCollection(base.ReadFirmwareHeaders(sourcePath));
                // The first header whose formatted version string matches the selected version
                // text is chosen. Source files with the same version string after it are ignored.
                foreach (CMAXFirmwareHeader header in firmwareHeaderCollection)
                {
                    if (header.FirmwareVersion == version.TextValue)
                    {
                        sourceFileName = header.FilePath;
                        destinationFileName = Path.Combine(destinationPath, header.FileName);
                        break;
                    }
                }

                // The "not fixed" choice removes any project firmware instead of copying a file.
                if (version.Value == CMAXVarsT.FirmwareVersionEnum.ControllerFirmwareNotFixed)
                {
                    this.DeleteFiles(destinationPath);
                }
                else if (sourceFileName != string.Empty)
                {
                    // The file is opened and verified before the destination is cleared, so a
                    // corrupt or failing source leaves the old project firmware untouched.
                    this.OpenDocument(sourceFileName);

                    // ensure existence of destination path
                    if (!Directory.Exists(destinationPath)) Directory.CreateDirectory(destinationPath);

                    // delete existing files in destination path
                    this.DeleteFiles(destinationPath);

                    // copy version specific firmware file to destination
                    FileInfo firmwareFile = new FileInfo(sourceFileName);
                    firmwareFile.CopyTo(destinationFileName, true);
                }
            }
            catch (DocumentException de) 
            {
                // Only DocumentException is caught here; file system errors from the copy go to
                // the caller.
                DocumentManager.logger.ErrorFormat("Project firmware file has wrong format because of '{0}'.", de, de.Message);
            }            
        }

        /// <summary>
        /// Restores the project firmware.
        /// </summary>
        /// <param name="sourcePath">source path.</param>
        /// <param name="destinationPath">destination path.</param>
        public void RestoreProjectFirmware(string sourcePath, string destinationPath)
        {
            if (Directory.Exists(sourcePath)) 
            {
                try
                {                            
                    // Every file in the source folder is verified and copied; a file of wrong format
                    // is skipped, any other failure stops the loop and is passed on to the caller.
                    string[] fileNames = Directory.GetFiles(sourcePath);

                    foreach (string fileName in fileNames) 
                    {
                        FileInfo firmwareFile = new FileInfo(fileName);
                        if (firmwareFile.Exists) 
                        {
                            // OpenDocument throws on an invalid file, so an invalid file is never
                            // copied.
                            try
                            {
                                this.OpenDocument(fileName);
                            }
                            catch (DocumentException de)
                            {
                                DocumentManager.logger.ErrorFormat("Project firmware file has wrong format because of '{0}'.", de, de.Message);
                                continue;
                            }
                            
                            if (!Directory.Exists(destinationPath)) Directory.CreateDirectory(destinationPath);
                            
                            string destinationFileName = Path.Combine(destinationPath, firmwareFile.Name);
                            // An existing file of the same name in the destination is overwritten.
                            firmwareFile.CopyTo(destinationFileName, true);
                        }
                    }
                }
                catch (Exception e) 
                {
                    DocumentManager.logger.ErrorFormat("Project firmware files are not restored because of '{0}'.", e, e.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes the files.
        /// </summary>
        /// <param name="filesPath">files path.</param>
        private void DeleteFiles(string filesPath)
        {
            if (Directory.Exists(filesPath))
            {
                try
                {                  
                    string[] fileNames = Directory.GetFiles(filesPath);
          
                    foreach (string fileName in fileNames)
                    {
                        FileInfo file = new FileInfo(fileName);
                        
                        if (file.Exists)
                        {
                            // The read-only flag is cleared first because FileInfo.Delete fails on
                            // read-only files.
                            file.IsReadOnly = false;
                            file.Delete();
                        }
                    }

                }
                catch (Exception e) 
                {
                    // A failure stops further deletions, is logged and is passed on to the caller.
                    DocumentManager.logger.ErrorFormat("Files are not deleted because of '{0}'.", e, e.Message);
                    throw;
                }
            }
        }
        #endregion
    }
}
