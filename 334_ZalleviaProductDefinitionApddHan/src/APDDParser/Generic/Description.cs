/*
 * Carries the file header information: schema version, file version and its date, the generator
 * and the language.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class Description
    {
        #region Constructors and Destructors

        /// <summary>
        /// FileVersionDate stays a string. Nothing here parses or checks it, so its format is
        /// whatever the caller supplied.
        /// </summary>
        public Description(uint apddSchemaVersion, uint fileVersion, string fileVersionDate, string generatedBy,
            string language)
        {
            GeneratedBy = generatedBy;
            ApddSchemaVersion = apddSchemaVersion;
            FileVersion = fileVersion;
            FileVersionDate = fileVersionDate;
            Language = language;
        }

        #endregion

        #region Public Properties

        public string GeneratedBy { get; }
        public uint ApddSchemaVersion { get; }
        public uint FileVersion { get; }
        public string FileVersionDate { get; }
        public string Language { get; }

        #endregion
    }
}
