/*
 * Extension methods on IFileInfo that read a file's whole contents as bytes or as decoded text,
 * copy it to another file or into a directory, and delete it with retries. ReadString decodes the
 * result of ReadBytes. The directory overload of CopyToAsync creates the target file and then
 * hands off to the file-to-file overload, which runs a synchronous stream copy as a task.
 */
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Extensions
{
    using System.Threading;
    using Common.Contract.IO;

    public static class FileInfoExtensions
    {
        public static byte[] ReadBytes(this IFileInfo fileInfo)
        {
            using (var stream = fileInfo.OpenRead())
            {
                var res = new MemoryStream();
                // The whole file is buffered in memory before the byte array is returned.
                stream.CopyTo(res);

                return res.ToArray();
            }
        }

        public static string ReadString(this IFileInfo fileInfo, Encoding encoding = null)
        {
            // A null encoding falls back to UTF-8.
            var coder = encoding ?? Encoding.UTF8;

            return coder.GetString(ReadBytes(fileInfo));
        }

        public static async Task<IFileInfo> CopyToAsync(
            this IFileInfo file,
            IDirectoryInfo targetDir,
            CancellationToken ct = default(CancellationToken))
        {
            // The new file in targetDir takes the source file's name.
            var targetFile = targetDir.CreateFile(file.Name);

            await file.CopyToAsync(targetFile, ct);

            return targetFile;
        }

        public static async Task CopyToAsync(
            this IFileInfo file,
            IFileInfo targetFile,
            CancellationToken ct = default(CancellationToken))
        {
            using (var source = file.OpenRead())
            using (var target = targetFile.OpenWrite(false))
            {
                // The token can only stop the task before it starts, not a copy that is already
                // running.
                await Task.Run(() => source.CopyTo(target), ct);
            }
        }

        /// <summary>
        /// Safe deletion of a file. Accounts for delayed deletion due to the file beeing in use.
        /// </summary>
        /// <param name="file">The file.</param>
        public static async Task SafeDeleteAsync(this IFileInfo file)
        {
            // Up to ten delete attempts are made, and the loop stops as soon as the file no longer
            // exists.
            var retry = 10;
            while (retry-- > 0)
            {
                file.Delete();
                if (!file.Exists)
                {
                    break;
                }

                // The wait grows with each attempt: 10 ms after the first (retry is 9), 20 ms
                // after the second, and 100 ms after the tenth before the loop ends.
                await Task.Delay(100 - (retry * 10));
            }
        }
    }
}
