/*
 * Copies the CoDeSys project file as a whole between the controller and the plug-in data directory
 * instead of parsing it as configuration text. The constructor turns off both automatic reading
 * and writing, so the base class never downloads, parses or uploads it itself. The overrides move
 * the file directly with DownloadFile and UploadFile.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using System.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    /// <summary>
    /// Gets/sets the CoDeSys project file.
    /// </summary>
    public class CodesysConfig : ConfigFile
    {
        /// <summary>
        /// Relative to the plug-in's component data directory; it is combined with that directory
        /// on both read and write, so both use the same local copy.
        /// </summary>
        public const string LocalCodesysFile = @"codesys\tornetor_codesys.pro";

        public const string RemoteCodesysFile = @"application\control\config\tornetor_codesys.pro";

        public CodesysConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess)
            : base(serviceProvider, fileAccess, "CoDeSys Project")
        {
            // With both automatic steps off, the name passed to the base serves only as the label
            // on wrapped exceptions.
            this.ReadFileAutomatically = false;
            this.WriteFileAutomatically = false;
        }

        protected override bool ReadConfigurationBeforeDownload => false;

        #region "ConfigFileBase overrides"

        protected override void ReadConfigurationInternal()
        {
            // Checked first so a missing project gives this message instead of a failing download;
            // the base ReadConfiguration wraps it with the file name.
            if (!this.FileAccess.IsFileExisting(CodesysConfig.RemoteCodesysFile))
            {
                throw new ConfigFileException("CoDeSys project not available!");
            }

            string pluginDataPath = this.Params.Runtime.ComponentDataDirectory.Value;
            FileInfo localFile = new FileInfo(Path.Combine(pluginDataPath, LocalCodesysFile));
            this.FileAccess.DownloadFile(CodesysConfig.RemoteCodesysFile, localFile.FullName);
        }

        protected override void WriteConfigurationInternal()
        {
            string pluginDataPath = this.Params.Runtime.ComponentDataDirectory.Value;
            FileInfo localFile = new FileInfo(Path.Combine(pluginDataPath, LocalCodesysFile));
            this.FileAccess.UploadFile(localFile.FullName, CodesysConfig.RemoteCodesysFile);
        }

        #endregion
    }
}
