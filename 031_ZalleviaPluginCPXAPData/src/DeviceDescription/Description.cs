/*
 * Holds file-level metadata of a description document: version number and date, generator,
 * language and schema version.
 */
namespace Zallevia.Plugin.CPX_AP.Data.DeviceDescription
{
    public class Description
    {
        public int FileVersion { get; set; }

        public string FileVersionDate { get; set; }

        public string GeneratedBy { get; set; }

        public string Language { get; set; }

        public int SchemaVersion { get; set; }
    }
}
