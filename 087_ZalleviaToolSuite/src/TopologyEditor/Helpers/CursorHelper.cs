using System;
using System.IO;
using System.Windows.Input;

namespace Zallevia.ToolSuite.TopologyEditor.Helpers
{
    public class CursorHelper
    {
        public static Cursor FromByteArray(byte[] array) {
            try {
                // Any exception other than IOException propagates without a retry.
                using (var ms = new MemoryStream(array)) { return new Cursor(ms); }
            }
            catch (IOException) {
                var originalTempDir = Environment.GetEnvironmentVariable("TEMP");
                var customTempDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CustomTemp");
                try {
                    // Retry by setting a custom temp directory in case the Cursor(Stream) failure is due to "IOException"
                    // caused by reaching the maximum limit of allowed open file handles (TRUNCATE_EXISTING) to the '.cur/.ani' files created in each of the temp folders.
                    Directory.CreateDirectory(customTempDir);
                    // Only the process-level TEMP is changed, so other processes are unaffected.
                    Environment.SetEnvironmentVariable("TEMP", customTempDir, EnvironmentVariableTarget.Process);
                    using (var ms = new MemoryStream(array)) { return new Cursor(ms); }
                }
                catch (Exception) {
                    // The original exception is dropped; the message points at the normal temp
                    // folder as the likely cause.
                    throw new Exception($"Unable to load cursor after retrying with custom temp directory. Try deleting unwanted temp files from {originalTempDir}");
                }
                finally {
                    // Clean up
                    if (Directory.Exists(customTempDir)) { Directory.Delete(customTempDir, true); }
                    // TEMP is restored whether the retry succeeds or fails, and the custom folder
                    // is deleted with everything in it.
                    Environment.SetEnvironmentVariable("TEMP", originalTempDir, EnvironmentVariableTarget.Process);
                }
            }
        }
    }
}
