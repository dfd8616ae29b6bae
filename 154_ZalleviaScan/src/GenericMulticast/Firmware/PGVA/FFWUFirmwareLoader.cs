/*
 * Parses a firmware package XML with XmlSerializer, either as a header only or as the full
 * document with its applications, and answers metadata and blob queries from the result. The
 * header field serves notes, date, version and whitelist. The full-model field also supplies
 * applications, and GetApplication uses it only while it is the current header. Load must run
 * first; until it succeeds, the queries return empty strings, DateTime.MinValue or an empty
 * dictionary.
 */
using System;
using Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU;
using System.IO;
using System.Xml.Serialization;
using FFWU= Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU;
using Zallevia.Data;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA
{
    internal class FFWUFirmwareLoader
    {
        #region Fields

        /// <summary>
        /// These type strings are compared exactly, with case, against each application's Type in
        /// GetApplication.
        /// </summary>
        private const string AppFirmwareTypeName= "app-firmware";
        private const string WebResourcesTypeName= "web-resources";

        /// <summary>
        /// Non-null exactly when the last Load parsed successfully; FileLoaded and every metadata
        /// getter test it.
        /// </summary>
        private FFWU.IFirmwareHeader _firmwareHeader;
        /// <summary>
        /// Set only by a full load and never cleared, so it can outlive a later header-only or
        /// failed load.
        /// </summary>
        private FFWU.Firmware _firmware;
        #endregion

        #region Properties

        /// <summary>
        /// Set only by the path overload of Load, when the file does not exist.
        /// </summary>
        public string LastError { get; private set; }
        /// <summary>
        /// Path of the last successful path-based load, or empty after a missing file; the stream
        /// overload leaves it unchanged.
        /// </summary>
        public string FirmwareFile { get; private set; }
        #endregion

        #region Methods

        #region Public

        public bool FileLoaded
        {
            get { return _firmwareHeader != null; }
        }
        public string GetReleaseNotes(string twoLetterIsoLanguage)
        {
            return FileLoaded ? _firmwareHeader.ReleaseNotes(twoLetterIsoLanguage) : String.Empty;
        }
        public DateTime GetReleaseDate()
        {
            return FileLoaded ? _firmwareHeader.Head.DateTime: DateTime.MinValue;
        }
        public string GetVersion()
        {
            return FileLoaded ? _firmwareHeader.Head.Version : String.Empty;
        }
        /// <summary>
        /// Returns an empty read-only dictionary when nothing or no whitelist is loaded; a
        /// duplicate key keeps the last match, a null key throws.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyDictionary<string, string> GetEnvironment()
        {
            System.Collections.Generic.Dictionary<string, string> environment = new System.Collections.Generic.Dictionary<string, string>();

            if (FileLoaded && _firmwareHeader.Head.Whitelist?.Environment != null)
            {
                foreach(FFWU.Environment e in _firmwareHeader.Head.Whitelist.Environment)
                {
                    environment[e.Key] = e.Match;
                }
            }

            return 
                new System.Collections.ObjectModel.ReadOnlyDictionary<string, string>(environment);
        }

        private Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU.Application GetApplication( BlobType appType )
        {
            string strAppType;
            // Any value other than APP_FIRMWARE selects web-resources.
            if (appType == BlobType.APP_FIRMWARE)
            {
                strAppType= AppFirmwareTypeName;
            }
            else
            {
                strAppType= WebResourcesTypeName;
            }
            // Applications are only returned when the current header belongs to the fully loaded
            // package.
            if (_firmware !=null && ReferenceEquals(_firmware, _firmwareHeader))
            {
                // The first application whose Type matches is returned; later duplicates are
                // ignored.
                foreach (Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU.Application app in _firmware.Applications)
                {
                    if (app.Type == strAppType)
                    {
                        return app;
                    }
                }
            }

            return null;
        }

        public string GetExtractedApplicationFilename(BlobType appType)
        {
            Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU.Application app = GetApplication(appType);
            if (app !=null)
            {
                // Each call creates a new, uniquely named .tmpblob file in the temp folder and
                // returns its path. The file is not removed here.
                string strFfwuFilename = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + ".tmpblob";
                // The blob is written as text with File.WriteAllText, which uses UTF-8 without a
                // byte order mark.
                System.IO.File.WriteAllText(strFfwuFilename, app.Blob);

                return strFfwuFilename;
            }

            // An empty string means no matching application is available, for example after a
            // header-only load.
            return string.Empty;
        }

        public string GetBlobCrc(BlobType appType)
        {
            Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU.Application app = GetApplication(appType);
            if (app != null)
            {
                // The CRC is returned as the string stored in the package; it is not computed
                // here.
                return app.Crc32;
            }

            return string.Empty;
        }

        public enum BlobType
        {
            APP_FIRMWARE,
            WEB_RESOURCES
        }

        /// <summary>
        /// Loads the specified rooted firmware file.
        /// </summary>
        /// <param name="rootedFirmwareFile">The rooted firmware file.</param>
        /// <param name="headerOnly">if set to <c>true</c> [header only].</param>
        /// <returns>
        /// 	<c>true</c> if successful; otherwise, <c>false</c>.
        /// </returns>
        public bool Load( string rootedFirmwareFile, bool headerOnly )
        {
            // Cleared first, so a missing file or a throwing deserializer leaves FileLoaded false.
            _firmwareHeader = null;
            if ( !File.Exists( rootedFirmwareFile ) )
            {
                LastError = "FirmwareHeaderOnly '" + rootedFirmwareFile + "' not found.";
                FirmwareFile = string.Empty;
                return false;
            }
            if ( headerOnly )
            {
                // The header-only result is never stored in _firmware, so GetApplication finds no
                // applications after this path.
                var serializer = new XmlSerializer(typeof(Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU.FirmwareHeaderOnly));
                // FileShare.ReadWrite lets the file open even while another process has it open
                // for writing.
                using ( var fileStream = new FileStream( rootedFirmwareFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) )
                {
                    _firmwareHeader = (Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU.IFirmwareHeader)serializer.Deserialize( fileStream );
                }
            }
            else
            {
                var serializer = new XmlSerializer(typeof(Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU.Firmware));
                using ( var fileStream = new FileStream( rootedFirmwareFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) )
                {
                    _firmware = (Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU.Firmware)serializer.Deserialize( fileStream );
                    // Both fields point to the same object, which GetApplication's reference check
                    // requires.
                    _firmwareHeader = _firmware;
                }
            }
            FirmwareFile = rootedFirmwareFile;
            return true;
        }

        /// <summary>
        /// Loads the specified rooted firmware file.
        /// </summary>
        /// <param name="data">The firmware data.</param>
        /// <param name="headerOnly">if set to <c>true</c> [header only].</param>
        /// <returns>
        /// 	<c>true</c> if successful; otherwise, <c>false</c>.
        /// </returns>
        public bool Load( Zallevia.Data.DataReader data, bool headerOnly )
        {
            // As in the path overload, the header is cleared before parsing. This overload has no
            // existence check and leaves LastError and FirmwareFile untouched.
            _firmwareHeader = null;
            if ( headerOnly )
            {
                var serializer = new XmlSerializer(typeof(Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU.FirmwareHeaderOnly));
                using ( var fileStream = data.CreateStream())
                {
                    _firmwareHeader = (Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU.IFirmwareHeader)serializer.Deserialize(fileStream);
                }
            }
            else
            {
                var serializer = new XmlSerializer(typeof(Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU.Firmware));
                using ( var fileStream = data.CreateStream() )
                {
                    _firmware = (Zallevia.Scan.GenericMulticast.Firmware.PGVA.Data.FFWU.Firmware)serializer.Deserialize( fileStream );
                    _firmwareHeader = _firmware;
                }
            }
            // Returns true on every completed path; failures from CreateStream or Deserialize
            // propagate to the caller as exceptions.
            return true;
        }
        #endregion
        #endregion

    }
}
