using System;
using System.Collections.Generic;
using System.Globalization;

namespace Zallevia.Scan.Services.InternetUpdate
{
    /// <summary>
    /// Class for holding Zallevia file information
    /// </summary>
    public class FileInformation: IFileInformation
    {

        /// <summary>
        /// and the description of file release notes for several languages
        /// </summary>
        private Dictionary<string, string> _releaseDescriptions;

        /// <summary>
        /// Gets/sets the URL the information is pointing to
        /// </summary>
        public string Url
        { get; set; }

        /// <summary>
        /// Gets/sets the file name of the file
        /// </summary>
        public string File
        { get; set; }

        /// <summary>
        /// Gets/sets the file releases date
        /// </summary>
        public DateTime ReleaseDate
        { get; set; }

        /// <summary>
        /// Gets/sets the version of the file
        /// </summary>
        public string Version
        { get; set; }

        /// <summary>
        /// gets/sets the size of the file in byte.
        /// </summary>
        public string Size { get; set; }

        /// <summary>
        /// gets/sets the MD5 hash for the file
        /// </summary>
        public string MD5
        { get; set; }

        /// <summary>
        /// Returns a list of available languages in the upper case ("DE", "EN"). 
        /// </summary>
        public string[] Languages { get; private set; }
        
        /// <summary>
        /// file location enum (e.g. firmware)
        /// </summary>
        public FileLocation FileLocation
        { get; set; }

        /// <summary>
        /// constructor
        /// </summary>
        public FileInformation()
        {
            
        }


        /// <summary>
        /// constructor from the DirectoryFile contract
        /// </summary>
        /// <param name="directoryFile"></param>
        public FileInformation(DirectoryFile directoryFile)
        {
            // Field names follow the control file: Name is the file name and VersionInfo is the
            // version string.
            File = directoryFile.Name;
            Version = directoryFile.VersionInfo;

            // The date must be exactly day.month.year with two-digit day and month, such as
            // 05.03.2020; any other form throws a FormatException.
            ReleaseDate = DateTime.ParseExact(directoryFile.Date, "dd.MM.yyyy", CultureInfo.InvariantCulture);
            Size = directoryFile.Size;
            MD5 = directoryFile.MD5;
            // The dictionary is filled before any description lookup; the parameterless
            // constructor leaves it null, so lookups on such an instance throw.
            _releaseDescriptions = new Dictionary<string, string>();

            GetDescriptions(directoryFile);
        }


        /// <summary>
        /// gets the long release notes for the given language string ("DE", "EN", ...). If the language is not
        /// available, the "EN" language will be returned.
        /// </summary>
        /// <param name="language">language to get release description</param>
        /// <returns>returns release description expected for language</returns>
        public string GetLongReleaseDescription(string language)
        {
            // The fallback uses the "EN" entry; it is always added when no notes are
            // listed, and a listing with only other languages yields an empty string.
            string description;
            if (_releaseDescriptions.TryGetValue(language, out description) ||
                _releaseDescriptions.TryGetValue("EN", out description))
                return description;
            return string.Empty;
        }

        /// <summary>
        /// GEt's the short release notes, but currently default to long description, because there is no special short description
        /// available. <see cref="GetLongReleaseDescription"/>
        /// </summary>
        /// <param name="language">Language to fetch short description from</param>
        /// <returns>Returns a description for release notes</returns>
        public string GetShortReleaseDescription(string language)
        {
            return GetLongReleaseDescription(language);
        }


        /// <summary>
        /// Clones the FileInformation
        /// </summary>
        /// <returns>new FileInformation instance</returns>
        public IFileInformationBase Clone()
        {
            // The clone shares the description dictionary with this instance, and Url,
            // FileLocation and Languages are not copied.
            FileInformation fi = new FileInformation
            {
                File = File,
                Version = Version,
                ReleaseDate = ReleaseDate,
                Size = Size,
                MD5 = MD5,
                _releaseDescriptions = _releaseDescriptions
            };
            return fi;
        }

        /// <summary>
        /// gets the description informations from the directoryFile
        /// </summary>
        /// <param name="directoryFile"></param>
        private void GetDescriptions(DirectoryFile directoryFile)
        {
            List<string> languages = new List<string>();
            if (directoryFile.Information == null)
            {
                // Without notes Languages stays null, unlike the path below which always sets an
                // array.
                _releaseDescriptions.Add("EN", string.Empty);
                return;
            }
            foreach (DirectoryFileInformation dfi in directoryFile.Information)
            {
                // Keys are upper-cased so "de" and "DE" match the lookup. Two entries for the same
                // language throw ArgumentException, and a missing ISOLanguage throws
                // NullReferenceException.
                _releaseDescriptions.Add(dfi.ISOLanguage.ToUpperInvariant(), dfi.Value);
                languages.Add(dfi.ISOLanguage.ToUpperInvariant());
            }

            // Cannot be true after the loop unless the Information array was empty.
            if (_releaseDescriptions.Count == 0) 
                _releaseDescriptions.Add("EN", string.Empty);

            Languages = languages.ToArray();
        }
    }
}
