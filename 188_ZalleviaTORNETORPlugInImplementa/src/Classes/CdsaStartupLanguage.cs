/*
 * Reads and writes the startup language kept as a Language= line in a text settings file, either
 * local or on a remote device reached through ICmxrFileAccess. The remote variants download the
 * file to a local copy with RemoteAccessHelper, run the matching local variant on it and, when
 * writing, upload the copy back under the same name. A missing file or setting is reported on
 * reading as LanguageSettingNotAvailableException.
 */
using System;
using System.IO;
using System.Text;
using static Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes
{
    /// <summary>
    /// Raised when no startup language can be obtained from the settings file.
    /// </summary>
    public class LanguageSettingNotAvailableException : Exception
    {
    }

    class CdsaStartupLanguage
    {

        /// <summary>
        /// Any exception from the download or the parsing is discarded and replaced by
        /// LanguageSettingNotAvailableException; the helper is disposed on both paths.
        /// </summary>
        public static LanguageEnum GetStartupLanguage(ICmxrFileAccess remoteAccess, string filename)
        {
            using (RemoteAccessHelper helper = new RemoteAccessHelper(remoteAccess))
            {
                try
                {
                    string tempFile = helper.DownloadFile(filename);
                    return GetStartupLanguage(tempFile);
                }
                catch { }
                throw new LanguageSettingNotAvailableException();
            }
        }

        public static LanguageEnum GetStartupLanguage(string filename)
        {
            try
            {
                string[] lines = File.ReadAllLines(filename);
                foreach (string line in lines)
                {
                    if (line.Trim().StartsWith("Language="))
                    {
                        // Only the first trimmed line starting with Language= counts, and exactly
                        // two characters after the prefix are taken, so Language=XY,ZW yields XY;
                        // a shorter value throws ArgumentOutOfRangeException and a name not in
                        // LanguageEnum makes Enum.Parse throw ArgumentException, both escaping
                        // this method.
                        string lang = line.Trim().Substring("Language=".Length, 2);
                        return (LanguageEnum)Enum.Parse(typeof(LanguageEnum), lang);
                    }
                }
            }
            catch (FileNotFoundException)
            {
            }
            catch (DirectoryNotFoundException)
            {
            }
            // Reached when the file or its folder is missing or no Language= line exists.
            throw new LanguageSettingNotAvailableException();
        }

        public static void SetStartupLanguage(ICmxrFileAccess remoteAccess, string filename, LanguageEnum language)
        {
            // A file absent on the remote side is left alone and nothing is created.
            if (!remoteAccess.IsFileExisting(filename))
            {
                return;
            }
            using (RemoteAccessHelper helper = new RemoteAccessHelper(remoteAccess))
            {
                string tempFile = helper.DownloadFile(filename);
                SetStartupLanguage(tempFile, language);
                remoteAccess.UploadFile(tempFile, filename);
            }
        }

        public static void SetStartupLanguage(string filename, LanguageEnum language)
        {
            try
            {
                string[] lines = File.ReadAllLines(filename);
                for (int i = 0; i < lines.Length; i++)
                {
                    if (lines[i].Trim().StartsWith("Language="))
                    {
                        FileInfo info = new FileInfo(filename);
                        // The XOR runs only when the read-only flag is set, so it clears the flag;
                        // otherwise opening the StreamWriter would throw.
                        if ((info.Attributes & FileAttributes.ReadOnly) != 0)
                        {
                            info.Attributes = info.Attributes ^ FileAttributes.ReadOnly;
                        }
                        // The whole file is overwritten from the lines already read; lines before
                        // and after the match are copied unchanged and end with the writer's
                        // newline.
                        using (StreamWriter writer = new StreamWriter(filename, false, Encoding.Default))
                        {
                            int j = 0;
                            while (j < i)
                            {
                                writer.WriteLine(lines[j]);
                                j++;
                            }
                            // The active language comes first, then every other LanguageEnum name
                            // in ascending value order; for names A, B, C and language B the line
                            // is Language=B,A,C, without the old line's leading whitespace.
                            string result = "Language=";
                            string active = Enum.GetName(typeof(LanguageEnum), language);
                            string[] alternatives = Enum.GetNames(typeof(LanguageEnum));
                            result += active;
                            foreach (string alternative in alternatives)
                            {
                                if (alternative != active)
                                {
                                    result = result + "," + alternative;
                                }
                            }
                            writer.WriteLine(result);
                            j = i + 1;
                            while (j < lines.Length)
                            {
                                writer.WriteLine(lines[j]);
                                j++;
                            }
                        }
                        break;
                    }
                }
            }
            catch (FileNotFoundException)
            {
            }
            catch (DirectoryNotFoundException)
            {
            }
        }
    }
}
