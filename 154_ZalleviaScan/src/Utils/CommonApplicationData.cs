using System;
using System.IO;

namespace Zallevia.Sys
{
    /// <summary>
    /// The machine-wide application data folder of a product (CommonApplicationData\company\product), used for the dock
    /// layouts, the firmware repository of the data center and the download reports. (No part is named Zallevia.Sys; it sits in
    /// Zallevia.Scan, which all its callers reference.)
    /// </summary>
    public static class CommonApplicationData
    {
        public static string CreateApplicationDirectory(string company, string product, bool create)
        {
            string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), company, product);
            if (create && !Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            return directory;
        }
    }
}
