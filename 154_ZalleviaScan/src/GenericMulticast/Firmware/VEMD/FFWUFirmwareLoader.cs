/*
 * Loads an XML firmware package from a DataReader and answers queries about it. Load fills
 * _firmwareHeader from either a header-only or a full model. That field drives FileLoaded and the
 * header getters, while image lookups also need _firmware to be that same object. Getters fall
 * back to empty strings, MinValue, an empty dictionary or null when nothing fitting is loaded.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Zallevia.Data;
using System.Collections.ObjectModel;

namespace Zallevia.Scan.GenericMulticast.Firmware.VEMD
{
    internal class FFWUFirmwareLoader
    {
        private const string AppFirmwareTypeName = "app-firmware";
        private const string FblFirmwareTypeName = "fbl-firmware";

        private PGVA.Data.FFWU.IFirmwareHeader _firmwareHeader = null;
        /// <summary>
        /// Set only by a full Load and not cleared by a header-only or failed one, so it can
        /// outlive the header it came with.
        /// </summary>
        private PGVA.Data.FFWU.Firmware _firmware = null;

        public string LastError { get; private set; }
        public string FirmwareFile { get; private set; }

        /// <summary>
        /// Reflects only _firmwareHeader, so it is true after a header-only load even though no
        /// images can be found.
        /// </summary>
        public bool FileLoaded => _firmwareHeader != null;

        public string GetReleaseNotes(string twoLetterIsoLanguage)
        {
            if (!FileLoaded) return string.Empty;

            var releaseNotes = _firmwareHeader.ReleaseNotes(twoLetterIsoLanguage);
            // If no changelog matches the requested language, the English note is tried next;
            // asking for "de" with only an "en" note returns the English text, and with neither
            // the result stays empty.
            if (releaseNotes == string.Empty)
            {
                releaseNotes = _firmwareHeader.ReleaseNotes("en");
            }

            return releaseNotes;
        }

        public DateTime GetReleaseDate()
        {
            return FileLoaded ? _firmwareHeader.Head.DateTime : DateTime.MinValue;
        }

        public string GetVersion()
        {
            return FileLoaded ? _firmwareHeader.Head.Version : string.Empty;
        }

        /// <summary>
        /// Empty when no whitelist is loaded; a duplicate key keeps the last match.
        /// </summary>
        public ReadOnlyDictionary<string, string> GetEnvironment()
        {
            var environment = new Dictionary<string, string>();
            if (FileLoaded && _firmwareHeader.Head.Whitelist?.Environment != null)
            {
                foreach (var whitelistEntry in _firmwareHeader.Head.Whitelist.Environment)
                {
                    // Indexer assignment rather than Add lets a repeated key overwrite instead of
                    // throwing.
                    environment[whitelistEntry.Key] = whitelistEntry.Match;
                }
            }

            return new ReadOnlyDictionary<string, string>(environment);
        }

        private PGVA.Data.FFWU.Application GetApplication(BlobType appType)
        {
            var curFwType = string.Empty;
            // Any value other than APP_FIRMWARE, including FBL_FIRMWARE, selects the fbl-firmware
            // entry.
            if (appType == BlobType.APP_FIRMWARE)
            {
                curFwType = AppFirmwareTypeName;
            }
            else 
            {
                curFwType = FblFirmwareTypeName;
            }

            // Images are found only when the current header belongs to the fully loaded package.
            if (_firmware != null && ReferenceEquals(_firmware, _firmwareHeader))
            {
                foreach (var app in _firmware.Applications)
                {
                    // Type is compared exactly and case-sensitively; the first application with
                    // that type wins, so later duplicates are never returned.
                    if (app.Type == curFwType)
                    {
                        return app;
                    }
                }
            }
            return null;
        }

        public string GetExtractedApplicationFilename(BlobType appType)
        {
            var app = GetApplication(appType);
            if (app != null)
            {
                // A new GUID name per call gives each extraction its own file in the temp folder;
                // nothing here deletes it.
                var blobFilename = Path.GetTempPath() + Guid.NewGuid().ToString() + ".tmpblob";
                // The element text is written unchanged, without decoding.
                File.WriteAllText(blobFilename, app.Blob);

                return blobFilename;
            }

            return string.Empty;
        }

        public string GetBlobCrc(BlobType appType)
        {
            var app = GetApplication(appType);
            if (app != null)
            {
                return app.Crc32;
            }

            return string.Empty;
        }

        public bool Load(DataReader fwData, bool headerOnly)
        {
            // Clearing first makes FileLoaded report false after a missing source or a
            // deserialization exception, instead of describing the previous package.
            _firmwareHeader = null;

            if (fwData == null || !fwData.DataSourceExists)
            {
                LastError = "FirmwareHeaderOnly not found.";
                FirmwareFile = string.Empty;
                WriteLine(LastError);
                return false;
            }
            else
            {
                // Header-only parsing leaves _firmware from any earlier full load in place;
                // GetApplication's reference check then finds no images.
                if (headerOnly)
                {
                    var serializer = new XmlSerializer(typeof(PGVA.Data.FFWU.FirmwareHeaderOnly));
                    var stopwatch = System.Diagnostics.Stopwatch.StartNew();
                    using (var stream = fwData.CreateStream())
                    {
                        // Deserialize exceptions are not caught here, so they reach the caller
                        // with _firmwareHeader still null.
                        _firmwareHeader = (PGVA.Data.FFWU.IFirmwareHeader)serializer.Deserialize(stream);
                        stopwatch.Stop();
                    }
                    WriteLine($"Firmware '{fwData.Name}' successfully loaded (header only) in {stopwatch.ElapsedMilliseconds}ms");
                }
                else
                {
                    var serializer = new XmlSerializer(typeof(PGVA.Data.FFWU.Firmware));
                    var stopwatch = System.Diagnostics.Stopwatch.StartNew();
                    using (var stream = fwData.CreateStream())
                    {
                        _firmware = (PGVA.Data.FFWU.Firmware)serializer.Deserialize(stream);
                        // Pointing both fields at one object is what lets GetApplication recognise
                        // the header as belonging to a full package.
                        _firmwareHeader = _firmware;
                        stopwatch.Stop();
                    }
                    WriteLine($"Firmware '{fwData.Name}' successfully loaded in {stopwatch.ElapsedMilliseconds}ms");
                }
                return true;
            }
        }

        public enum BlobType
        {
            APP_FIRMWARE, FBL_FIRMWARE,
        }

        private void WriteLine(string msg)
        {
        }
    }
}
