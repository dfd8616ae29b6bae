/*
 * Transfers controller configuration between the editor's variables and the controller's files
 * through ConfigFile objects. The content flags and the direction pick which ConfigFile objects go
 * into the list and in what order. WriteConfiguration (download) and ReadConfiguration (upload)
 * then give each file the progress callbacks, the invoker control and one patch and one original
 * configuration that all files share. Both methods add up the per-file progress counts and report
 * the total before running any file, then process the files in list order.
 * CheckForValidUploadContent builds the same upload list only to check that the files it must read
 * exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using System.Windows.Forms;


namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
    public static class ConfigManager
    {
        public enum TransmissionDirection { Upload, Download }

        /// <summary>
        /// The transfer methods pass these callbacks to every ConfigFile; only the total-count
        /// callback is invoked here, once per transfer.
        /// </summary>
        public delegate void IncreaseProgressCounter();
        public delegate void SetProgressCounter(int count);
        public delegate void SetProgressTotalCount(int count);

        /// <summary>
        /// Downloads the selected content, writing each ConfigFile in list order. A
        /// ConfigFileException stops the loop and is returned with Success false, so files later in
        /// the list are not written. The result is Success true only when every file finished.
        /// </summary>
        public static UploadDownloadProgressDialog.UploadDownloadResult WriteConfiguration(IEditorServiceProvider serviceProvider,
                                                                                           ICmxrFileAccess fileAccess,
                                                                                           CmxrCommManager.CommunicationContent content,
                                                                                           CmxrCommManager.CommunicationParameters parameters,
                                                                                           IncreaseProgressCounter increaseProgress,
                                                                                           SetProgressCounter setProgressCount,
                                                                                           SetProgressTotalCount setTotalProgressCount,
                                                                                           Control invokerControl)
        {
            UploadDownloadProgressDialog.UploadDownloadResult result = new UploadDownloadProgressDialog.UploadDownloadResult();
            try
            {
                List<ConfigFile> configFiles = ConfigureTransmissionContent(content,
                                                                            invokerControl,
                                                                            parameters,
                                                                            serviceProvider,
                                                                            fileAccess,
                                                                            TransmissionDirection.Download);

                IConfigurationAccess patchConfiguration = ConfigurationAccessFactory.CreateConfiguration();

                // Before any file is written, the patch editor's PatchData text is parsed into the
                // patch configuration, so every file sees the same parsed patch data.
                string patchData = VariableAccess.GetVariables(serviceProvider).Cmxr.PatchEditor.PatchData.Value;
                TextReader patchDataReader = new StringReader(patchData);

                patchConfiguration.ReadConfiguration(patchDataReader);


                // A separate fresh instance is shared by all files as their OriginalConfiguration;
                // anything one file stores there is visible to the files written after it.
                IConfigurationAccess originalConfiguration = ConfigurationAccessFactory.CreateConfiguration();

                int totalProgressCounter = 0;
                foreach (ConfigFile configFile in configFiles)
                {
                    // Totals are summed from each file's download count. For example, counts of 2,
                    // 5 and 1 give a total of 8.
                    totalProgressCounter += configFile.GetDownloadProgressCount();

                    configFile.InvokerControl = invokerControl;
                    configFile.IncreaseProgress = increaseProgress;
                    configFile.SetProgress = setProgressCount;
                    if (configFile is TeachTalkProjectsConfig || configFile is TeachTalkProject || configFile is TeachTalkProgram)
                    {
                        configFile.InvokeGui = false; //otherwise scanning the CMXR will stop several times due to error "no TeachTalk in runnin projects" 
                    }
                    // Every file gets the same two instances instead of its own, which lets
                    // configuration state pass from earlier files to later ones within one
                    // transfer.
                    configFile.PatchConfiguration = patchConfiguration;
                    configFile.OriginalConfiguration = originalConfiguration;
                }

                // The total is reported before the first file starts, so the progress display has
                // its range before any increments arrive.
                setTotalProgressCount.Invoke(totalProgressCounter);

                // Runs in the order built by ConfigureTransmissionContent; for a download with
                // configuration content, the two patch files run last.
                foreach (ConfigFile configFile in configFiles)
                {
                    configFile.WriteConfiguration();
                } 

                result.Success = true;
            }
            catch (ConfigFileException exc) //file content is invalid
            {
                result.Success = false;
                result.Exception = exc;
            }
            return result;
        }

        /// <summary>
        /// Uploads the selected content by reading each ConfigFile in list order, with the same
        /// error handling as WriteConfiguration. The progress total is summed from the upload
        /// counts instead of the download counts.
        /// </summary>
        public static UploadDownloadProgressDialog.UploadDownloadResult ReadConfiguration(IEditorServiceProvider serviceProvider,
                                                                               ICmxrFileAccess fileAccess,
                                                                               CmxrCommManager.CommunicationContent content,
                                                                               CmxrCommManager.CommunicationParameters parameters,
                                                                               IncreaseProgressCounter increaseProgress,
                                                                               SetProgressCounter setProgressCount,
                                                                               SetProgressTotalCount setTotalProgressCount,
                                                                               Control invokerControl)
        {
            UploadDownloadProgressDialog.UploadDownloadResult result = new UploadDownloadProgressDialog.UploadDownloadResult();

            try
            {
                List<ConfigFile> configFiles = ConfigureTransmissionContent(content,
                                                                            invokerControl,
                                                                            parameters,
                                                                            serviceProvider,
                                                                            fileAccess,
                                                                            TransmissionDirection.Upload);

                // For an upload the patch configuration is not filled from PatchData; the files
                // start from a fresh instance from the factory.
                IConfigurationAccess patchConfiguration = ConfigurationAccessFactory.CreateConfiguration();

                IConfigurationAccess originalConfiguration = ConfigurationAccessFactory.CreateConfiguration();

                int totalProgressCounter = 0;
                foreach (ConfigFile configFile in configFiles)
                {
                    totalProgressCounter += configFile.GetUploadProgressCount();

                    configFile.InvokerControl = invokerControl;
                    configFile.IncreaseProgress = increaseProgress;
                    configFile.SetProgress = setProgressCount;
                    if (configFile is TeachTalkProjectsConfig || configFile is TeachTalkProject || configFile is TeachTalkProgram)
                    {
                        configFile.InvokeGui = false; //otherwise scanning the CMXR will stop several times due to error "no TeachTalk in runnin projects" 
                    }
                    configFile.PatchConfiguration = patchConfiguration;
                    configFile.OriginalConfiguration = originalConfiguration;
                }

                setTotalProgressCount.Invoke(totalProgressCounter);

                // A ConfigFileException here skips the remaining files and sets Success to false.
                foreach (ConfigFile configFile in configFiles)
                {
                    configFile.ReadConfiguration();
                }
                result.Success = true;
            }
            catch (ConfigFileException exc) //file content is invalid
            {
                result.Success = false;
                result.Exception = exc;
            } 
            return result;
        }

        /// <summary>
        /// Builds a new list on every call. Each content flag is tested on its own, so combined
        /// flags add their groups in this fixed order: configuration, projects, Codesys, single
        /// project, single program.
        /// </summary>
        private static List<ConfigFile> ConfigureTransmissionContent(CmxrCommManager.CommunicationContent content,
                                                                     Control invokerControl,
                                                                     CmxrCommManager.CommunicationParameters parameters,
                                                                     IEditorServiceProvider serviceProvider,
                                                                     ICmxrFileAccess fileAccess,
                                                                     TransmissionDirection direction)
        {
            List<ConfigFile> configFiles = new List<ConfigFile>();

            // A flag counts only when all of its bits are set in content.
            if ((content & CmxrCommManager.CommunicationContent.Configuration) == CmxrCommManager.CommunicationContent.Configuration)
            {
                // On upload the saved patch file comes first in the list; on download it comes
                // after PatchAdditionalConfig at the end of the configuration group.
                if (direction == TransmissionDirection.Upload)
                {
                    configFiles.Add(new PatchSavedConfig(serviceProvider, fileAccess));
                }

                configFiles.Add(new NetworkConfig(serviceProvider, fileAccess));
                configFiles.Add(new InterfaceConfig(serviceProvider, fileAccess));
                configFiles.Add(new OptionCardConfig(serviceProvider, fileAccess));
                configFiles.Add(new StartupLanguageConfig(serviceProvider, fileAccess));

                configFiles.Add(new MotionConfig(serviceProvider, fileAccess));
                configFiles.Add(new IoDrivesConfig(serviceProvider, fileAccess));
                configFiles.Add(new RobotControlConfig(serviceProvider, fileAccess));
                configFiles.Add(new MainModeManagerConfig(serviceProvider, fileAccess));
                configFiles.Add(new CycleTimerConfig(serviceProvider, fileAccess));
                configFiles.Add(new UserMessagesConfig(serviceProvider, fileAccess));

                // The same factory method supplies both the tool system and the reference system
                // entries, chosen by the type argument.
                configFiles.Add(FtlSystemConfig.CreateConfig(serviceProvider, fileAccess, FtlSystemConfig.FtlSystemType.Tool));
                configFiles.Add(FtlSystemConfig.CreateConfig(serviceProvider, fileAccess, FtlSystemConfig.FtlSystemType.ReferenceSystem));

                configFiles.Add(new ProgramTableConfig(serviceProvider, fileAccess));

                if (direction == TransmissionDirection.Download)
                {
                    configFiles.Add(new PatchAdditionalConfig(serviceProvider, fileAccess));
                    configFiles.Add(new PatchSavedConfig(serviceProvider, fileAccess));
                }
            }

            // Projects adds the project collection as a whole; SingleProject and SingleProgram add
            // one entry each, named by the project and program names in parameters.
            if ((content & CmxrCommManager.CommunicationContent.Projects) == CmxrCommManager.CommunicationContent.Projects)
            {
                configFiles.Add(new TeachTalkProjectsConfig(serviceProvider, fileAccess));
            }

            if ((content & CmxrCommManager.CommunicationContent.Codesys) == CmxrCommManager.CommunicationContent.Codesys)
            {
                configFiles.Add(new CodesysConfig(serviceProvider, fileAccess));
            }

            if ((content & CmxrCommManager.CommunicationContent.SingleProject) == CmxrCommManager.CommunicationContent.SingleProject)
            {
                configFiles.Add(new TeachTalkProject(serviceProvider, fileAccess, parameters.ProjectName, invokerControl));
            }

            if ((content & CmxrCommManager.CommunicationContent.SingleProgram) == CmxrCommManager.CommunicationContent.SingleProgram)
            {
                configFiles.Add(new TeachTalkProgram(serviceProvider, fileAccess, parameters.ProjectName, parameters.ProgramName, invokerControl));
            }

            // For example, Configuration with Codesys on a download gives 15 configuration entries
            // followed by CodesysConfig, 16 in all. The same flags on an upload give 14
            // configuration entries, because PatchAdditionalConfig is left out, followed by
            // CodesysConfig. Empty content gives an empty list.
            return configFiles;
        }





        /// <summary>
        /// Returns false as soon as one automatically read file is missing from the controller, and
        /// true otherwise. An empty list or a list with no automatic files returns true.
        /// </summary>
        public static bool CheckForValidUploadContent(CmxrCommManager.CommunicationContent content,
                                                      CmxrCommManager.CommunicationParameters parameters,
                                                      IEditorServiceProvider serviceProvider,
                                                      ICmxrFileAccess fileAccess)
        {
            CmxrCommManager manager = (CmxrCommManager)((CmxrDataManager)serviceProvider).Plugin.CommManager;
            // The invoker control is null here because the list is only inspected and no file is
            // read or written.
            List<ConfigFile> configFiles = ConfigureTransmissionContent(
                content,
                null,
                parameters,
                serviceProvider,
                fileAccess,
                ConfigManager.TransmissionDirection.Upload);

            foreach (ConfigFile configFile in configFiles)
            {
                // Files that are not read automatically are skipped, so their absence never causes
                // a false result.
                if (configFile.ReadFileAutomatically)
                {
                    if (!fileAccess.IsFileExisting(configFile.FileName))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

    }
}
