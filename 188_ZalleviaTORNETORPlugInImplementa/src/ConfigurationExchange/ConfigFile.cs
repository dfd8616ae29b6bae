/*
 * Runs the read and write sequences for one controller configuration file and leaves the mapping
 * between file entries and plug-in parameters to subclasses. ReadConfiguration starts from an
 * empty configuration, optionally downloads and parses the remote file, applies the patch, then
 * calls ReadConfigurationInternal. WriteConfiguration starts empty, lets
 * WriteConfigurationInternal fill it, applies the patch, then optionally serializes and uploads
 * it. Both run the subclass step on the InvokerControl's thread when one is set and InvokeGui is
 * true. Both wrap failures in a ConfigFileException carrying FileName and advance the progress
 * counter only on success.
 */
using System;
using System.IO;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    /// <summary>
    /// Helper class which covers the reading and writing of installation files.
    /// </summary>
    public abstract class ConfigFile
    {
        /// <summary>
        /// The file name in the remote control, respectively the description in the case of not readable files.
        /// </summary>
        private readonly string fileName;

        /// <summary>
        /// Indicates if the file should automatically be read after the configuration object creation.
        /// </summary>
        private bool readFileAutomatically = true;

        /// <summary>
        /// Indicates if the file should automatically be written after the configuration section method.
        /// </summary>
        private bool writeFileAutomatically = true;

        /// <summary>
        /// A instance of the object which represents the contents of the file.
        /// </summary>
        private IConfigurationAccess configuration;

        /// <summary>
        /// Provides access to all controller variables.
        /// </summary>
        private readonly ICMXRC2VarsT variableAccess;

        /// <summary>
        /// Source of the translation table; the constructor also uses it to look up the controller
        /// variables.
        /// </summary>
        private readonly IEditorServiceProvider serviceProvider;

        /// <summary>
        /// Provides remote access to the file system on the controller.
        /// </summary>
        private readonly ICmxrFileAccess fileAccess;

        /// <summary>
        /// Gets a value indicating whether the file is read before the configuration is written.
        /// </summary>
        protected virtual bool ReadConfigurationBeforeDownload => false;

        /// <summary>
        /// The controller variables are fetched once here, so Params returns the same instance for
        /// the lifetime of this object.
        /// </summary>
        protected ConfigFile(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess, string fileName)
        {
            this.serviceProvider = serviceProvider;
            this.fileAccess = fileAccess;

            this.variableAccess = VariableAccess.GetVariables(serviceProvider);

            this.fileName = fileName;
        }

        /// <summary>
        /// Runs after the optional read and the patch; when ReadFileAutomatically is false,
        /// Configuration is still the empty instance created by ReadConfiguration.
        /// </summary>
        protected abstract void ReadConfigurationInternal();

        /// <summary>
        /// Runs on a fresh, empty configuration before the patch and the upload, so the entries it
        /// creates are the only ones the patch can overwrite.
        /// </summary>
        protected abstract void WriteConfigurationInternal();

        /// <summary>
        /// Replaced with a new instance at the start of every ReadConfiguration and
        /// WriteConfiguration, so nothing carries over between calls; it is null before the first
        /// of them.
        /// </summary>
        protected IConfigurationAccess Configuration
        {
            get
            {
                return this.configuration;
            }
        }

        protected IEditorServiceProvider ServiceProvider
        {
            get
            {
                return this.serviceProvider;
            }
        }

        protected ICmxrFileAccess FileAccess
        {
            get
            {
                return this.fileAccess;
            }
        }

        protected ICMXRC2VarsT Params
        {
            get
            {
                return this.variableAccess;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the service provider's table is of another type.
        /// </summary>
        protected CMXRC2TranslationTable Translations
        {
            get
            {
                return (CMXRC2TranslationTable)this.ServiceProvider.TransTable;
            }
        }

        public string FileName
        {
            get
            {
                return this.fileName;
            }
        }

        /// <summary>
        /// Optional callback; IncreaseProgressCounter skips it when it is null.
        /// </summary>
        public ConfigManager.IncreaseProgressCounter IncreaseProgress { get; set; }

        public ConfigManager.SetProgressCounter SetProgress { get; set; }

        public bool ReadFileAutomatically
        {
            get
            {
                return this.readFileAutomatically;
            }

            protected set
            {
                this.readFileAutomatically = value;
            }
        }

        protected bool WriteFileAutomatically
        {
            get
            {
                return this.writeFileAutomatically;
            }

            set
            {
                this.writeFileAutomatically = value;
            }
        }

        /// <summary>
        /// When set and InvokeGui is true, the subclass steps go through Control.Invoke, which
        /// blocks until the step has run on the control's thread.
        /// </summary>
        public Control InvokerControl { get; set; }

        public bool InvokeGui { get; set; } = true;

        /// <summary>
        /// Must be true unless both OriginalConfiguration and PatchConfiguration are set, because
        /// patching is on by default and ApplyPatch throws when either is null.
        /// </summary>
        public bool IgnorePatch { get; set; }

        /// <summary>
        /// Receives the values the patch displaces, so after a patch it holds what the
        /// configuration contained before.
        /// </summary>
        public IConfigurationAccess OriginalConfiguration { get; set; }

        public IConfigurationAccess PatchConfiguration { get; set; }

        /// <summary>
        /// For a file with automatic reading the order is: a new empty configuration, the remote
        /// file parsed into it, patch entries overlaid, then the subclass maps the entries into
        /// parameters.
        /// </summary>
        public void ReadConfiguration()
        {
            this.configuration = ConfigurationAccessFactory.CreateConfiguration();

            try
            {
                if (this.ReadFileAutomatically)
                {
                    this.ReadFile();
                }

                if (!this.IgnorePatch)
                {
                    this.ApplyPatch();
                }

                if ((null != this.InvokerControl) && this.InvokeGui)
                {
                    this.InvokerControl.Invoke(new MethodInvoker(this.ReadConfigurationInternal));
                }
                else
                {
                    this.ReadConfigurationInternal();
                }
            }
            catch (Exception exception)
            {
                // Every failure in the sequence, including the ArgumentException from a missing
                // patch, is rethrown with the file name as context. The progress counter below is
                // then not advanced.
                throw new ConfigFileException(this.FileName, exception);
            }

            this.IncreaseProgressCounter();
        }

        public void WriteConfiguration()
        {
            this.configuration = ConfigurationAccessFactory.CreateConfiguration();

            // This optional read sits outside the try, so its exceptions reach the caller
            // unwrapped. It loads the current remote file into the fresh configuration before the
            // subclass adds to it.
            if (this.ReadConfigurationBeforeDownload)
            {
                this.ReadFile();
            }

            try
            {
                if ((null != this.InvokerControl) && this.InvokeGui)
                {
                    this.InvokerControl.Invoke(new MethodInvoker(this.WriteConfigurationInternal));
                }
                else
                {
                    this.WriteConfigurationInternal();
                }

                // Patching after the subclass step lets patch entries override values the subclass
                // wrote, but only in sections and keys the subclass already created.
                if (!this.IgnorePatch)
                {
                    this.ApplyPatch();
                }

                // Uploads the result; when WriteFileAutomatically is false, any transfer is left
                // to the subclass.
                if (this.WriteFileAutomatically)
                {
                    this.WriteFile();
                }
            }
            catch (Exception exception)
            {
                throw new ConfigFileException(this.FileName, exception);
            }

            this.IncreaseProgressCounter();
        }

        /// <summary>
        /// Apply the patch configuration on the configuration that will be
        /// written to the controller.
        /// </summary>
        private void ApplyPatch()
        {
            // Since patching is on by default, this throws for any caller that neither sets both
            // properties nor sets IgnorePatch.
            if ((null == this.PatchConfiguration) || (null == this.OriginalConfiguration))
            {
                throw new ArgumentException("To apply a path, both 'PatchConfiguration' and 'OriginalConfiguration' properties have to be set!");
            }

            // Only sections and entries already present in Configuration change; patch items
            // without a match, and entries with a null key, are skipped and never added. Example:
            // with Configuration [A] x=1 and patch [A] x=2, afterwards Configuration has x=2 and
            // OriginalConfiguration[A][x] holds 1 along with the previous comments.
            foreach (IConfigurationSection patchSection in this.PatchConfiguration.GetAllSections())
            {
                if (this.Configuration.ContainsSection(patchSection.Name))
                {
                    IConfigurationSection section = this.Configuration[patchSection.Name];

                    foreach (IConfigurationEntry patchEntry in patchSection.GetAllEntries())
                    {
                        if (null != patchEntry.Key && section.ContainsEntry(patchEntry.Key))
                        {
                            // Looked up by the same section name and key, so OriginalConfiguration
                            // is expected to contain every entry that gets patched.
                            IConfigurationEntry originalEntry = this.OriginalConfiguration[patchSection.Name][patchEntry.Key];
                            IConfigurationEntry entry = section[patchEntry.Key];

                            // move the original comment to the patch entry comment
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

        /// <summary>
        /// The helper supplies a local copy of the remote file named fileName and is disposed once
        /// parsing is done, so the local path is used only inside this block.
        /// </summary>
        protected void ReadFile()
        {
            using (RemoteAccessHelper helper = new RemoteAccessHelper(this.FileAccess))
            {
                string localFile = helper.DownloadFile(this.fileName);

                using (TextReader reader = new StreamReader(localFile))
                {
                    this.Configuration.ReadConfiguration(reader);
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Writes Configuration to a temporary file from the helper and closes it so the content is
        /// flushed. It then uploads the file under fileName before the helper is disposed.
        /// </summary>
        protected void WriteFile()
        {
            using (RemoteAccessHelper helper = new RemoteAccessHelper(this.FileAccess))
            {
                string tempFile = helper.GetTemporaryFile();

                using (TextWriter writer = File.CreateText(tempFile))
                {
                    this.Configuration.WriteConfiguration(writer);
                    writer.Close();
                }

                this.FileAccess.UploadFile(tempFile, this.fileName);
            }
        }

        /// <summary>
        /// Formats the value with the IP specifier of VariantFormat.DefaultFormat and wraps it in
        /// double quotes, the form IPStringToDouble reads back.
        /// </summary>
        protected string GetIPString(LongVar variable)
        {
            return string.Format(VariantFormat.DefaultFormat, "\"{0:IP}\"", variable.Value);
        }

        /// <summary>
        /// Strips the surrounding quotes before parsing with VariantFormat.IpFormat, and returns
        /// the parsed value as an int.
        /// </summary>
        protected static int IPStringToDouble(string ipString)
        {
            string cleanString = ipString.Trim('"');
            Variant valueVariant = Variant.Parse(cleanString, VariantFormat.IpFormat, typeof(int));
            return valueVariant.IntValue;
        }

        /// <summary>
        /// Quotes are added without escaping, so a value that contains a double quote is written as
        /// is.
        /// </summary>
        protected string GetQuotedString(StringVar variable)
        {
            return string.Format(CultureInfo.InvariantCulture, "\"{0}\"", variable.Value);
        }

        protected string GetQuotedString(string value)
        {
            return string.Format(CultureInfo.InvariantCulture, "\"{0}\"", value);
        }

        /// <summary>
        /// Trim removes every leading and trailing double quote, so the text ""a" becomes a.
        /// </summary>
        protected static string QuotedStringToString(string value)
        {
            return value.Trim('"');
        }

        /// <summary>
        /// Converts the string into an int using the invariant culture.
        /// </summary>
        /// <param name="value">The string.</param>
        /// <returns>The translated int.</returns>
        protected static int StringToInt(string value)
        {
            // Uses NumberStyles.Integer, so a sign and surrounding white space are accepted but
            // group separators are not. Other text throws FormatException, and values outside the
            // int range throw OverflowException.
            return int.Parse(value, CultureInfo.InvariantCulture);
        }

        protected string GetIntString(IntVar variable)
        {
            return variable.Value.ToString(CultureInfo.InvariantCulture);
        }

        protected string GetIntString(UIntVar variable)
        {
            return variable.Value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts the string into an double using the invariant culture.
        /// </summary>
        /// <param name="value">The string.</param>
        /// <returns>The translated double.</returns>
        protected static double StringToDouble(string value)
        {
            // With the invariant culture a period is the decimal separator, so "0.004" parses as
            // 0.004 on any locale. A comma counts as a group separator, so "1,5" parses as 15.
            return double.Parse(value, CultureInfo.InvariantCulture);
        }

        protected string GetDoubleString(DoubleVar variable)
        {
            return variable.Value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each file reports one progress step by default, matching the single
        /// IncreaseProgressCounter call at the end of a successful ReadConfiguration or
        /// WriteConfiguration.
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
        /// Does nothing when no callback is set; it is virtual so subclasses can report progress
        /// differently.
        /// </summary>
        protected virtual void IncreaseProgressCounter()
        {
            if(null != this.IncreaseProgress)
            {
                this.IncreaseProgress.Invoke();
            }
        }
    }
}
