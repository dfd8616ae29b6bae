using System.IO;
using System.IO.Compression;
using System.Text;

namespace PlcNext.Tests
{
    /// <summary>
    /// Small app packages made by the tests: zip archives holding an app_info.json.
    /// </summary>
    internal static class AppPackages
    {
        public static byte[] Create(string appInfoJson, string entryName = "app_info.json")
        {
            var package = new MemoryStream();
            using (var archive = new ZipArchive(package, ZipArchiveMode.Create, true))
            {
                using (var writer = new StreamWriter(archive.CreateEntry("bin/readme.txt").Open()))
                {
                    writer.Write("demo");
                }
                if (appInfoJson != null)
                {
                    using (var writer = new StreamWriter(archive.CreateEntry(entryName).Open(), new UTF8Encoding(false)))
                    {
                        writer.Write(appInfoJson);
                    }
                }
            }
            return package.ToArray();
        }

        public static string AppInfo(string identifier, string target = "CEPE,CEPE-H8GB-128GB-M1,CEPE-H16GB-256GB-M1",
            string manufacturer = "Maker", string licenseType = "limited")
        {
            return "{ \"plcnextapp\": { \"name\": \"Demo app\", \"identifier\": \"" + identifier + "\", \"version\": \"1.2.3\", " +
                   "\"target\": \"" + target + "\", \"minfirmware_version\": \"2023.0\", \"manufacturer\": \"" + manufacturer + "\", " +
                   "\"licensetype\": \"" + licenseType + "\" } }";
        }
    }
}
