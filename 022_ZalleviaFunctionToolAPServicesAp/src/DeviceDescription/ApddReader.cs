using Zallevia.Common.Contract.IO;
using Zallevia.FunctionTool.APServices.ApddHandling.Extensions;
using Zallevia.FunctionTool.APServices.ApddHandling.IO;
using Zallevia.FunctionTool.APServices.ApddHandling.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription
{
    /// <summary>
    /// Offers static APDD reading-from-file methods.
    /// </summary>
    public static class ApddReader
    {
        /// <summary>
        /// Read an APDD (device description) from file.
        /// </summary>
        /// <param name="fileInfo">File from which to read the device description.</param>
        /// <returns>Instance of APDD class.</returns>
        public static Apdd Read(IFileInfo fileInfo, FileSource? source = null )
        {
            if (fileInfo == null)
            {
                throw new ArgumentNullException(nameof(fileInfo));
            }

            if (!fileInfo.Exists)
            {
                // A missing file raises FileNotFoundException; the batch overload records this as
                // a failure instead of throwing.
                throw new FileNotFoundException(string.Format(Resources.Ap_APDDFileNotFound, fileInfo.Name));
            }

            byte[] data = fileInfo.ReadBytes();
            string fileName = fileInfo.Name;
            // An explicit source wins; otherwise embedded resources count as Factory and all other
            // files as Default.
            return new Apdd(data, fileName, source ?? ((fileInfo is EmbeddedFileInfo) ? FileSource.Embedded : FileSource.Default));
        }

        /// <summary>
        /// Read <see cref="Apdd"/>s from a file enumeration.
        /// </summary>
        /// <param name="files">The files to be read.</param>
        /// <param name="invalidApddFiles">
        /// Filled by this method with a list of files and corresponding exceptions
        /// that describe why the respective file could not be read.
        /// </param>
        /// <returns>The valid Apdd descriptions</returns>
        public static Apdd[] Read(IEnumerable<IFileInfo> files, out (IFileInfo File, Exception Reason)[] invalidApddFiles)
        {
            // Both lists are created only on first use; the empty-array fallbacks below mean the
            // out array is never null.
            List<(IFileInfo, Exception)> failures = null;
            List<Apdd> apdds = null;
            foreach (var file in files)
            {
                try
                {
                    // Every exception for a single file is caught and recorded, so one bad file
                    // does not stop the rest of the batch.
                    var apdd = Read(file);
                    if (apdds == null)
                    {
                        apdds = new List<Apdd>();
                    }
                    apdds.Add(apdd);
                }
                catch (Exception ex)
                {
                    if (failures == null)
                    {
                        failures = new List<(IFileInfo, Exception)>();
                    }
                    failures.Add((file, ex));
                }
            }
            // Failures keep the order of the input enumeration.
            invalidApddFiles = failures?.ToArray() ?? Array.Empty<(IFileInfo, Exception)>();
            return apdds?.ToArray() ?? Array.Empty<Apdd>();
        }
    }
}
