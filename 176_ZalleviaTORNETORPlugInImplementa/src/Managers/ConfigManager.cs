/*
 * Builds an ordered list of configuration file objects for the requested content, wires each one
 * to shared progress callbacks and shared patch and original configurations, then has each one
 * write itself to the controller or read itself from it. WriteConfiguration and ReadConfiguration
 * share the same two-phase flow. First ConfigureTransmissionContent fills the list and every
 * entry's progress count is summed and reported. Only then does each entry transfer, one after
 * another in list order. A ConfigFileException from any step stops the run and is returned in the
 * result instead of being thrown.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.UploadDownloadProgressDialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
    //############################# Public Interface ################################

    /// <summary>
    /// Controls the transmission of controller configuration files between PC and Cmxr.
    /// </summary>
    public sealed class ConfigManager
    {

        //------------------- Delegates --------------------

        /// <summary>
        /// Delegate for updating progress count from background thread.
        /// Gets called on every progress step.
        /// </summary>
        public delegate void IncreaseProgressCounter();

        /// <summary>
        /// Delegate for setting progress count.
        /// Gets called when next transmission content is transferred.
        /// </summary>
        public delegate void SetProgressCounter(int count);

        /// <summary>
        /// Delegate for setting progress total count.
        /// Gets called when next transmission content is transferred.
        /// </summary>
        public delegate void SetProgressTotalCount(int count);

        //-------------- Public Methods -------------------

        /// <summary>
        /// Uploads a patch configuration of requested content to the controller.
        /// </summary>
        public static UploadDownloadResult WriteConfiguration(
            IEditorServiceProvider serviceProvider,
            CmxrCommManager.CommunicationContent content,
            CmxrCommManager.CommunicationParameters parameters,
            IncreaseProgressCounter increaseProgress,
            SetProgressCounter setProgressCount,
            SetProgressTotalCount setTotalProgressCount,
            Control invokerControl)
        {
            // The result starts as a new object and gets Success and Exception set on exactly one
            // of the two paths below.
            UploadDownloadResult transmissionResults = new UploadDownloadResult();
            try
            {
                ArrayList configFiles = new ArrayList();
                // The write path builds its list with TransmissionDirection.Download, so
                // PatchAdditionalConfig and PatchSavedConfig come after the other configuration
                // entries.
                ConfigureTransmissionContent(configFiles, content, invokerControl, parameters, serviceProvider, TransmissionDirection.Download);

                IConfigurationAccess patch = ConfigurationAccessFactory.CreateConfiguration();
                // The patch is filled from the PatchData parameter text held by the service
                // provider, so every entry writes against that same parsed patch.
                patch.ReadConfiguration(new StringReader(Constants.Params.Cmxr.PatchEditor.PatchData.GetValue(serviceProvider)));

                // One empty original configuration is created here and shared by every entry in
                // this run.
                IConfigurationAccess original = ConfigurationAccessFactory.CreateConfiguration();

                // The total is the sum of each entry's download progress count, for example 3
                // entries with counts 4, 2 and 5 give 11.
                int totalCount = 0;
                foreach (ConfigFile configFile in configFiles)
                {
                    totalCount += configFile.GetDownloadProgressCount();
                    configFile.InvokerControl = invokerControl;
                    configFile.IncreaseProgress = increaseProgress;
                    configFile.SetProgress = setProgressCount;

                    // TeachTalk project list, single project and single program entries get
                    // InvokeGui set to false. Every other entry keeps whatever InvokeGui value it
                    // already has.
                    if (configFile is TeachTalkProjectsConfig ||
                        configFile is TeachTalkProject ||
                        configFile is TeachTalkProgram)
                    {
                        configFile.InvokeGui = false;
                    }

                    configFile.PatchConfiguration = patch;
                    configFile.OriginalConfiguration = original;
                }
                // The total is reported once, after the whole list is wired and before any
                // transfer starts, so the progress steps that follow count toward a known maximum.
                setTotalProgressCount(totalCount);

                // Entries are written strictly in list order, and the first ConfigFileException
                // skips all entries after it.
                foreach (ConfigFile configFile in configFiles)
                    configFile.WriteConfiguration();

                transmissionResults.Success = true;
            }
            catch (ConfigFileException exception)
            {
                // Only ConfigFileException is turned into a failed result. Any other exception
                // type leaves the method uncaught.
                transmissionResults.Success = false;
                transmissionResults.Exception = exception;
            }

            return transmissionResults;
        }

        /// <summary>
        /// Downloads a configuration of requested content from the controller.
        /// </summary>
        public static UploadDownloadResult ReadConfiguration(
            IEditorServiceProvider serviceProvider,
            CmxrCommManager.CommunicationContent content,
            CmxrCommManager.CommunicationParameters parameters,
            IncreaseProgressCounter increaseProgress,
            SetProgressCounter setProgressCount,
            SetProgressTotalCount setTotalProgressCount,
            Control invokerControl)
        {
            UploadDownloadResult transmissionResults = new UploadDownloadResult();
            try
            {
                ArrayList configFiles = new ArrayList();
                // The read path builds its list with TransmissionDirection.Upload, so
                // PatchSavedConfig is the first entry instead of the last.
                ConfigureTransmissionContent(configFiles, content, invokerControl, parameters, serviceProvider, TransmissionDirection.Upload);

                // Both configurations start empty here, unlike the write path, and are shared by
                // all entries so they can collect what is read.
                IConfigurationAccess patch = ConfigurationAccessFactory.CreateConfiguration();
                IConfigurationAccess original = ConfigurationAccessFactory.CreateConfiguration();

                int totalCount = 0;
                foreach (ConfigFile configFile in configFiles)
                {
                    // The read path sums GetUploadProgressCount rather than the download count
                    // used when writing.
                    totalCount += configFile.GetUploadProgressCount();
                    configFile.InvokerControl = invokerControl;
                    configFile.IncreaseProgress = increaseProgress;
                    configFile.SetProgress = setProgressCount;

                    if (configFile is TeachTalkProjectsConfig ||
                        configFile is TeachTalkProject ||
                        configFile is TeachTalkProgram)
                    {
                        configFile.InvokeGui = false;
                    }

                    configFile.PatchConfiguration = patch;
                    configFile.OriginalConfiguration = original;
                }
                setTotalProgressCount(totalCount);

                // Entries read in list order, and the first ConfigFileException leaves the
                // remaining entries unread.
                foreach (ConfigFile configFile in configFiles)
                    configFile.ReadConfiguration();

                transmissionResults.Success = true;
            }
            catch (ConfigFileException exception)
            {
                transmissionResults.Success = false;
                transmissionResults.Exception  = exception;
            }

            return transmissionResults;
        }

        #region private methods

        /// <summary>
        /// Initializes the list of challengees that will participate in a transmission task.
        /// </summary>
        private static void ConfigureTransmissionContent(
            ArrayList configFiles,
            CmxrCommManager.CommunicationContent content,
            Control invokerControl,
            CmxrCommManager.CommunicationParameters parameters,
            IEditorServiceProvider serviceProvider,
            TransmissionDirection direction)
        {
            // The cases are not exclusive. Everything matches both this block and the projects
            // block, so its list holds all configuration entries followed by
            // TeachTalkProjectsConfig. A content value matching no block leaves the list empty, so
            // the caller reports a total of 0 and still returns Success true.
            if (content == CmxrCommManager.CommunicationContent.Everything || 
                content == CmxrCommManager.CommunicationContent.Configuration)
            {
                // With Upload, PatchSavedConfig is placed before the fixed sequence of ten
                // configuration entries that follows.
                if (direction == TransmissionDirection.Upload)
                    configFiles.Add(new PatchSavedConfig(serviceProvider));

                configFiles.Add(new NetworkConfig(serviceProvider));
                configFiles.Add(new FixedOptionCardConfig(serviceProvider));
                configFiles.Add(new InterfaceConfig(serviceProvider));
                configFiles.Add(new OptionCardConfig(serviceProvider));
                configFiles.Add(new MotionConfig(serviceProvider));
                configFiles.Add(new IODrivesConfig(serviceProvider));
                configFiles.Add(new RobotControlConfig(serviceProvider));
                configFiles.Add(new MainModeManagerConfig(serviceProvider));
                configFiles.Add(new PeripheralsConfig(serviceProvider));
                configFiles.Add(new ProgramTableConfig(serviceProvider));
                
                // With Download, PatchAdditionalConfig and then PatchSavedConfig are appended
                // after the ten entries. PatchSavedConfig appears exactly once in either
                // direction, only at a different position.
                if (direction == TransmissionDirection.Download)
                {
                    configFiles.Add(new PatchAdditionalConfig(serviceProvider));
                    configFiles.Add(new PatchSavedConfig(serviceProvider));
                }
            }

            // Projects alone yields a single TeachTalkProjectsConfig entry, and Everything adds it
            // after the configuration entries.
            if (content == CmxrCommManager.CommunicationContent.Everything ||
                content == CmxrCommManager.CommunicationContent.Projects)
            {
                configFiles.Add(new TeachTalkProjectsConfig(serviceProvider));
            }

            // SingleProject uses only parameters.ProjectName, and SingleProgram below uses both
            // ProjectName and ProgramName. Both also receive the invoker control directly.
            if (content == CmxrCommManager.CommunicationContent.SingleProject)
            {
                configFiles.Add(new TeachTalkProject(serviceProvider, parameters.ProjectName, invokerControl));
            }

            if (content == CmxrCommManager.CommunicationContent.SingleProgram)
            {
                configFiles.Add(new TeachTalkProgram(serviceProvider, parameters.ProjectName, parameters.ProgramName, invokerControl));
            }
        }

        #endregion
        
        /// <summary>
        /// The private constructor blocks instances, and every public member is static.
        /// </summary>
        private ConfigManager()
        {
        }

        /// <summary>
        /// The enum value only decides where PatchSavedConfig goes and whether
        /// PatchAdditionalConfig is included when ConfigureTransmissionContent builds the list.
        /// </summary>
        private enum TransmissionDirection
        {
            Upload,
            Download
        }
    }
}
