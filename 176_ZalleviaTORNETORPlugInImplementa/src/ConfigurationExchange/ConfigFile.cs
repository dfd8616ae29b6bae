/*
 * Loads and saves one named configuration file in the communication endpoint directory, while
 * subclasses map its entries to and from editor global variables. ReadConfiguration builds a fresh
 * Configuration, optionally reads the file, applies the patch, and then lets the subclass pull
 * values out. WriteConfiguration lets the subclass fill a fresh Configuration first, then applies
 * the patch and optionally writes the file. Patching overwrites matching entries with
 * PatchConfiguration values and saves the replaced values into OriginalConfiguration. The subclass
 * hooks can be marshalled onto InvokerControl's thread, and the progress delegate fires once per
 * successful read or write.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    using IPString = System.String;
    using QuotedString = System.String;

    using Zallevia.EditorSDK;
    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers.ConfigManager;

    public abstract class ConfigFile
    {
        #region Class data members

        /// <summary>
        /// Relative path of the file, combined with the communication endpoint directory on every
        /// read and write.
        /// </summary>
        private string fileName;

        /// <summary>
        /// When true, both public operations skip ApplyPatch, so PatchConfiguration and
        /// OriginalConfiguration do not need to be set.
        /// </summary>
        private bool ignorePatch;



        /// <summary>
        /// All three flags default to true, so by default the base reads and writes the file itself
        /// and runs the subclass hooks through InvokerControl when one is set. A subclass can clear
        /// the first two to handle file access differently.
        /// </summary>
        private bool readFileAutomatically = true;
        private bool writeFileAutomatically = true;
        private bool invokeGui = true;

        /// <summary>
        /// Working configuration, replaced by a new factory instance at the start of every
        /// ReadConfiguration and WriteConfiguration, so no entries carry over between calls.
        /// </summary>
        private IConfigurationAccess configuration;
        /// <summary>
        /// Receives the values that ApplyPatch overwrites in Configuration, looked up by the same
        /// section name and key as the patched entry.
        /// </summary>
        private IConfigurationAccess originalConfiguration;
        private IConfigurationAccess patchConfiguration;

        private IEditorServiceProvider serviceProvider;

        private IncreaseProgressCounter increaseProgress;
        private SetProgressCounter setProgress;
        private Control invokerControl;

        #endregion

        #region Protected constructor

        protected ConfigFile(IEditorServiceProvider serviceProvider, string fileName)
        {
            this.serviceProvider = serviceProvider;
            this.fileName = fileName;
        }

        #endregion

        #region Public properties

        public IncreaseProgressCounter IncreaseProgress
        {
            get { return increaseProgress; }
            set { increaseProgress = value; }
        }

        public SetProgressCounter SetProgress
        {
            get { return setProgress; }
            set { setProgress = value; }
        }

        protected bool ReadFileAutomatically
        {
            get { return readFileAutomatically; }
            set { readFileAutomatically = value; }
        }

        protected bool WriteFileAutomatically
        {
            get { return writeFileAutomatically; }
            set { writeFileAutomatically = value; }
        }

        public Control InvokerControl
        {
            get { return invokerControl; }
            set { invokerControl = value; }
        }
        public bool InvokeGui
        {
            get { return invokeGui; }
            set { invokeGui = value; }
        }

        #endregion
        #region File
        #region Protected properties

        protected string FileName
        {
            get { return fileName; }
        }

        /// <summary>
        /// An override returning true makes WriteConfiguration load the existing file first, so
        /// WriteConfigurationInternal starts from the file's contents instead of an empty
        /// configuration.
        /// </summary>
        protected virtual bool ReadConfigurationBeforeDownload
        {
            get { return false; }
        }

        protected IConfigurationAccess Configuration
        {
            get { return configuration; }
        }

        protected IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
        }

        #endregion

        #region Public properties

        public bool IgnorePatch
        {
            get { return ignorePatch; }
            set { ignorePatch = value; }
        }

        public IConfigurationAccess OriginalConfiguration
        {
            get { return originalConfiguration; }
            set { originalConfiguration = value; }
        }

        public IConfigurationAccess PatchConfiguration
        {
            get { return patchConfiguration; }
            set { patchConfiguration = value; }
        }

        #endregion

        #region Public methods

        public void ReadConfiguration()
        {
            // The order matters: the file is read, then patched, and only then handed to
            // ReadConfigurationInternal, so the subclass sees patched values. Any failure,
            // including a missing patch configuration, is rethrown as ConfigFileException carrying
            // the file name.
            configuration = ConfigurationAccessFactory.CreateConfiguration();

            try
            {
                if (ReadFileAutomatically)
                    ReadFile();

                if (!IgnorePatch)
                    ApplyPatch();

                // Control.Invoke blocks until the hook has run on the control's thread and passes
                // its exceptions back, so they still reach the catch below.
                if (InvokerControl != null && InvokeGui)
                    InvokerControl.Invoke(new MethodInvoker(ReadConfigurationInternal));
                else
                    ReadConfigurationInternal();
            }
            catch(Exception ex)
            {
                throw new ConfigFileException(FileName, ex);
            }

            // Reached only when nothing was thrown, so a failed file does not advance the progress
            // counter.
            IncreaseProgressCounter();
        }

        public void WriteConfiguration()
        {
            configuration = ConfigurationAccessFactory.CreateConfiguration();

            // This read sits outside the try block, so its exceptions propagate without being
            // wrapped in ConfigFileException.
            if (ReadConfigurationBeforeDownload)
                ReadFile();

            try
            {
                // Generation runs first. The patch then overrides the generated values before the
                // file is written, and the overridden generated values end up in
                // OriginalConfiguration.
                if (InvokerControl != null && InvokeGui)
                    InvokerControl.Invoke(new MethodInvoker(WriteConfigurationInternal));
                else
                    WriteConfigurationInternal();

                if (!IgnorePatch)
                    ApplyPatch();

                if (WriteFileAutomatically)
                    WriteFile();
            }
            catch(Exception ex)
            {
                throw new ConfigFileException(FileName, ex);
            }

            IncreaseProgressCounter();
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Only entries already present in Configuration are changed; patch sections or keys
        /// missing there, and patch entries without a key, are ignored. Example: Configuration [S]
        /// A=1 with patch [S] A=2 leaves Configuration A=2 and OriginalConfiguration [S] A=1, with
        /// the pre-comment and comment moved the same way.
        /// </summary>
        private void ApplyPatch()
        {
            if (PatchConfiguration == null || OriginalConfiguration == null)
                throw new ArgumentException("To apply a path, both 'PatchConfiguration' and 'OriginalConfiguration' properties have to be set!");

            foreach (IConfigurationSection patchSection in PatchConfiguration.GetAllSections())
            {
                if (Configuration.ContainsSection(patchSection.Name))
                {
                    IConfigurationSection section = Configuration[patchSection.Name];
                    foreach (IConfigurationEntry patchEntry in patchSection.GetAllEntries())
                    {
                        if (patchEntry.Key != null && section.ContainsEntry(patchEntry.Key))
                        {
                            IConfigurationEntry originalEntry = OriginalConfiguration[patchSection.Name][patchEntry.Key];
                            IConfigurationEntry entry = section[patchEntry.Key];
                            originalEntry.PreComment = entry.PreComment;
                            originalEntry.Comment = entry.Comment;
                            originalEntry.Value = entry.Value;

                            entry.PreComment = patchEntry.PreComment;
                            entry.Comment = patchEntry.Comment;
                            entry.Value = patchEntry.Value;
                        }
                    }
                }
            }
        }

        protected void ReadFile()
        {
            // Reading and writing use the same directory from the communication endpoint
            // parameter.
            string tempDir = Constants.Params.Directories.CommunicationEndpoint.GetValue(serviceProvider);
            string fullFileName = Path.Combine(tempDir, fileName);

            // A missing file is not an error; Configuration then stays as the empty instance from
            // the factory.
            if (File.Exists(fullFileName))
            {
                TextReader reader = new StreamReader(fullFileName);
                try
                {
                    Configuration.ReadConfiguration(reader);
                }
                finally
                {
                    // Closing in finally releases the file even when parsing throws.
                    reader.Close();
                }
            }
        }

        protected void WriteFile()
        {
            string tempDir = Constants.Params.Directories.CommunicationEndpoint.GetValue(serviceProvider);
            string fullFileName = Path.Combine(tempDir, fileName);
            
            // ensure that the paths exists
            string dirName = new FileInfo(fullFileName).DirectoryName;
            // The folder is created first because File.CreateText fails on a missing directory. It
            // replaces an existing file of the same name.
            if (!Directory.Exists(dirName))
                Directory.CreateDirectory(dirName);
            
            TextWriter writer = File.CreateText(fullFileName);
            try
            {
                Configuration.WriteConfiguration(writer);
            }
            finally
            {
                writer.Close();
            }
        }

        protected IPString GetIPString(string variableName)
        {
            // Formats the global's integer value with the IP format specifier of
            // VariantFormat.DefaultFormat and wraps it in double quotes for the file.
            return string.Format(VariantFormat.DefaultFormat, "\"{0:IP}\"", serviceProvider.GlobalVariables[variableName].Value.IntValue);
        }

        protected static int IPStringToDouble(IPString ipString)
        {
            // Reverse of GetIPString: Trim removes the surrounding quotes, and the rest is parsed
            // with VariantFormat.IpFormat and returned as the integer value.
            string trimmed = ipString.Trim('"');
            Variant variant = Variant.Parse(trimmed, VariantFormat.IpFormat, typeof(int));
            return variant.IntValue;
        }

        protected QuotedString GetQuotedString(string variableName)
        {
            // Wraps the global's string value in double quotes; QuotedStringToString strips them
            // again when reading.
            return string.Format(CultureInfo.InvariantCulture, "\"{0}\"",
                ServiceProvider.GlobalVariables[variableName].Value.StringValue);
        }

        protected static string QuotedStringToString(QuotedString value)
        {
            return value.Trim('\"');
        }

        protected static int StringToInt(string value)
        {
            // Invariant culture matches GetIntString. Text that is not a whole number throws
            // FormatException.
            return int.Parse(value, CultureInfo.InvariantCulture);
        }

        protected string GetIntString(string variableName)
        {
            return ServiceProvider.GlobalVariables[variableName].Value.IntValue.ToString(CultureInfo.InvariantCulture);
        }

        protected static double StringToDouble(string value)
        {
            // Invariant culture keeps the file independent of the machine locale: "1.5" parses as
            // 1.5 even where the decimal separator is a comma.
            return double.Parse(value, CultureInfo.InvariantCulture);
        }

        protected string GetDoubleString(string variableName)
        {
            // Written with invariant culture, so 0.5 becomes "0.5" on every machine and
            // StringToDouble reads it back unchanged.
            return ServiceProvider.GlobalVariables[variableName].Value.DoubleValue.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        #region Internal read/write

        /// <summary>
        /// ReadConfigurationInternal runs after the file read and the patch, and takes values out
        /// of Configuration. WriteConfigurationInternal runs on a fresh or pre-read Configuration
        /// and fills it before the patch and the write. Either may run on InvokerControl's thread.
        /// </summary>
        protected abstract void ReadConfigurationInternal();
        protected abstract void WriteConfigurationInternal();

        #endregion
        #endregion
        #region Progress

        /// <summary>
        /// The default of 1 matches the single IncreaseProgressCounter call that each
        /// ReadConfiguration and WriteConfiguration makes.
        /// </summary>
        public virtual int GetUploadProgressCount()
        {
            return 1;
        }

        public virtual int GetDownloadProgressCount()
        {
            return 1;
        }

        /// <summary>
        /// Does nothing when no delegate was assigned.
        /// </summary>
        protected virtual void IncreaseProgressCounter()
        {
            if (IncreaseProgress != null)
                IncreaseProgress();
        }

        #endregion
    }
}
