/*
 * Supplies the DeviceEngP.7z archive as a name/bytes pair, taken from an embedded resource of the
 * executing assembly or, failing that, from disk. Each property read loads the bytes again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static class Description
    {
        public static KeyValuePair<String, Byte[]> DeviceDescriptionFile
        {
            get
            {
                { 
                    // The resource name is the assembly's simple name plus ".DeviceEngP.7z", so an
                    // assembly named Tool looks up "Tool.DeviceEngP.7z".
                    String nameSpaceRoot = Assembly.GetExecutingAssembly().GetName().Name;


                    Byte[] contents = null;
                    using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream($"{nameSpaceRoot}.DeviceEngP.7z"))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Without an embedded DeviceEngP.7z the archive is read from the file of that name beside the
                        // assembly (null when there is none).
                        var file = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? ".", "DeviceEngP.7z");
                        if (stream == null)
                            return new KeyValuePair<String, Byte[]>("DeviceEngP.7z", File.Exists(file) ? File.ReadAllBytes(file) : null);
                        // Copying into a MemoryStream yields a complete array that outlives the
                        // disposed resource stream.
                        stream.CopyTo(ms);
                        contents = ms.ToArray();
                    }

                    // The key is "DeviceEngP.7z" whichever source supplied the bytes.
                    return new KeyValuePair<String, Byte[]>("DeviceEngP.7z", contents);
                }
            }
        }
    }
}
