/*
 * Moves whole files to and from byte arrays; reading gives null when the file does not exist.
 */
using System;
using System.IO;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public class DataExchangeHelper
    {
        public static byte[] GetFileContent(string filePath)
        {
            // This stays null whenever File.Exists is false, which includes a null or malformed
            // path, because File.Exists returns false instead of throwing.
            byte[] result = null;

            if (File.Exists(filePath))
            {
                result = File.ReadAllBytes(filePath);
            }

            return result;
        }

        public static void WriteFile(byte[] fileContent, string filePath)
        {
            try
            {
                // Failures are written to the console and then rethrown, so callers can
                // tell whether the write succeeded.
                File.WriteAllBytes(filePath, fileContent);
            }
            catch (ArgumentException)
            {
                Console.WriteLine("Invalid path!");
                throw;
            }
            catch (Exception)
            {
                Console.WriteLine("Error");
                throw;
            }
        }
    }
}
