/*
 * Moves user message texts between the parameter tree and per-language CSV files in one remote
 * folder. Reading lists that folder, picks the files whose names end in one of five language
 * codes, downloads each one to a temporary copy and copies the category 100 messages into that
 * language's node. Writing builds one CSV per language node in a fresh temporary folder, clears
 * the remote folder and then uploads every generated file. Progress is reported once per file
 * through UpdateProgress, because the base counter is disabled.
 */
using System.IO;
using System.Text.RegularExpressions;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    using Variable = Zallevia.EditorSDK.Data.Variable;

    public class UserMessagesConfig : ConfigFile
    {
        // All messages are read from or written to this directory or even to files within this directory
        private const string RemoteMessagesDirectory = @"application\control\text";

        /// <summary>
        /// For example, "appltext_de.csv" matches and yields Language "de", while a name without an
        /// underscore and a code, such as "notes.csv", is ignored.
        /// </summary>
        private readonly Regex fileNameExpression = new Regex(@"^.+_(?<Language>(en|de|es|it|fr))\.csv$", RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);
        /// <summary>
        /// The lookbehind requires a line break before each record, so the first line, the header,
        /// never matches, and a last line without a trailing line break is also skipped.
        /// </summary>
        private readonly Regex userMessageExpression = new Regex(@"(?<=\r\n?)(?<Componentnumber>\d+);(?<Messagenumber>\d+);(?<Messagetext>[^\r\n]+)\r\n?", RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);

        public UserMessagesConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess)
            : base(serviceProvider, fileAccess, string.Empty)
        {
            // The base file name is empty, so nothing would be read or written automatically
            // anyway; all work happens in the overrides below.
            ReadFileAutomatically = false;
            WriteFileAutomatically = false;
        }

        /// <summary>
        /// Returns number of upload steps: 5 (language specific user messages)
        /// </summary>
        /// <returns>Integer</returns>
        public override int GetUploadProgressCount()
        {
            return 5;
        }

        /// <summary>
        /// Returns number of download steps: 5 (language specific user messages)
        /// </summary>
        /// <returns>Integer</returns>
        public override int GetDownloadProgressCount()
        {
            return 5;
        }

        /// <summary>
        /// Left empty so the base class does not count steps on its own; UpdateProgress reports one
        /// step per file instead.
        /// </summary>
        protected override void IncreaseProgressCounter()
        {
        }

        protected override void ReadConfigurationInternal()
        {
            ((Variable)Params.Cmxr.UserMessages.Messages.GetVar()).BeginInit();
            // The finally block guarantees that EndInit pairs with BeginInit even if a download or
            // parse fails part way.
            try
            {
                // List all files within the target directory
                string[] fileList = FileAccess.GetFileList(RemoteMessagesDirectory);

                // Loop over all messages
                foreach (string filePath in fileList)
                {
                    Match fileNameMatch = this.fileNameExpression.Match(filePath);
                    if (fileNameMatch.Success)
                    {
                        string language = fileNameMatch.Groups["Language"].Value;

                        // The language code from the file name selects the child node by name.
                        var node = (CMXRC2VarsT.ITypeLanguageUserMessagesT)((Variable)Params.Cmxr.UserMessages.Messages.GetVar())[language];
                        // A new helper is created for each file, so its temporary download is
                        // deleted as soon as that file has been processed.
                        using (var remoteHelper = new RemoteAccessHelper(FileAccess))
                        {
                            string localFile = remoteHelper.DownloadFile(Path.Combine(RemoteMessagesDirectory, filePath));
                            using (var sr = new StreamReader(localFile))
                            {
                                string content = sr.ReadToEnd();
                                MatchCollection messages = this.userMessageExpression.Matches(content);

                                foreach (Match message in messages)
                                {
                                    int componentNumber = int.Parse(message.Groups["Componentnumber"].Value);
                                    int messageNumber = int.Parse(message.Groups["Messagenumber"].Value);
                                    string messageText = message.Groups["Messagetext"].Value;

                                    // User text category and message range (1-200)?
                                    if (componentNumber == 100 && messageNumber >= 1 && messageNumber < 201)
                                    {
                                        node[messageNumber - 1].Value = (messageText.Length >= 2 && messageText[0] == '"' && messageText[messageText.Length - 1] == '"') ? messageText.Substring(1, messageText.Length - 2) : messageText;
                                    }
                                }
                            }
                        }
                        // Counted only for files whose names matched, which is at most the five
                        // steps reported.
                        UpdateProgress();
                    }
                }
            }
            finally
            {
                ((Variable)Params.Cmxr.UserMessages.Messages.GetVar()).EndInit();
            }
        }

        protected override void WriteConfigurationInternal()
        {
            DirectoryInfo tempDir = new DirectoryInfo(Path.GetTempPath());
            // A GUID-named subfolder keeps these files apart from any other contents of the temp
            // folder.
            tempDir = tempDir.CreateSubdirectory(System.Guid.NewGuid().ToString());

            try
            {
                foreach (Variable messageGroup in (ComplexVar)Params.Cmxr.UserMessages.Messages.GetVar())
                {
                    CMXRC2VarsT.ITypeLanguageUserMessagesT languageMessages = messageGroup as CMXRC2VarsT.ITypeLanguageUserMessagesT;

                    if (languageMessages == null)
                    {
                        // Entries that are not language message groups produce no file.
                        continue;
                    }

                    // For the variable "de" this gives "appltext_de.csv", which the read pattern
                    // accepts again.
                    string fileName = "appltext_" + ((Variable)languageMessages.GetVar()).Name + ".csv";
                    string fullFileName = Path.Combine(tempDir.FullName, fileName);

                    using (StreamWriter sw = new StreamWriter(fullFileName))
                    {
                        // The first line holds the file name; the read pattern never treats it as
                        // a message.
                        sw.WriteLine(fileName);

                        int messageNumber = 1;
                        foreach (CMXRC2VarsT.TypeLanguageUserMessagesT.MessageT message in ((CMXRC2VarsT.ITypeLanguageUserMessagesT)languageMessages))
                        {
                            if (!string.IsNullOrEmpty(message.Value))
                            {
                                sw.WriteLine(@"100;{0};""{1}""", messageNumber, message.Value);
                            }
                            messageNumber++;
                        }
                    }
                }

                // The remote folder is cleared only after every local file has been written, so a
                // local failure leaves it untouched; clearing also removes files for languages
                // that no longer have a group.
                FileAccess.RemoveDirectory(RemoteMessagesDirectory);
                FileAccess.CreateDirectory(RemoteMessagesDirectory);

                foreach (FileInfo file in tempDir.GetFiles())
                {
                    FileAccess.UploadFile(file.FullName, Path.Combine(RemoteMessagesDirectory, file.Name));
                    UpdateProgress();
                }
            }
            finally
            {
                // Removes the temporary folder and all generated files, whether or not the upload
                // succeeded.
                tempDir.Delete(true);
            }
        }

        protected void UpdateProgress()
        {
            // The null check allows the method to run when no handler is attached.
            if (IncreaseProgress != null)
            {
                IncreaseProgress();
            }
        }
    }
}
