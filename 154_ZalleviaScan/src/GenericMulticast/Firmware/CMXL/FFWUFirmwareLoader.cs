using Zallevia.Data;
using Zallevia.Scan.GenericMulticast.Firmware.CMXL.FFWU;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMXL
{
    internal class FFWUFirmwareLoader
    {
        #region Fields
        private IFirmwareHeader _firmwareHeader;
        private FFWU.Firmware _firmware;
        #endregion

        #region Properties
        /// <summary>
        /// Returns the last error or <see cref="String.Empty"/> if no error ocurred (see <seealso cref="Load(DataReader, bool)"/>).
        /// </summary>
        public string LastError { get; private set; }
        /// <summary>
        /// Returns the last xml firmware file which was loaded or <see cref="String.Empty"/> if the loading failed.
        /// </summary>
        public string FirmwareFile { get; private set; }
        /// <summary>
        /// Returns if a firmware file is loaded.
        /// </summary>
        public bool FileLoaded => _firmwareHeader != null;
        #endregion

        public string GetReleaseNotes(string twoLetterIsoLanguage)
        {
            return FileLoaded ? _firmwareHeader.ReleaseNotes(twoLetterIsoLanguage) : string.Empty;
        }

        public DateTime GetReleaseDate()
        {
            return FileLoaded ? _firmwareHeader.Head.DateTime : DateTime.MinValue;
        }
        public string GetVersion()
        {
            return FileLoaded ? _firmwareHeader.Head.Version : string.Empty;
        }

        public List<Application> GetApplication()
        {
            // Applications are only available after a full load, meaning headerOnly was false.
            // Otherwise an empty list is returned.
            return _firmware != null ? _firmware.Applications : new List<Application>();
        }

        public ReadOnlyDictionary<string, string> GetEnvironment()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            if (FileLoaded && _firmwareHeader.Head.Whitelist?.Environment != null)
            {
                foreach (FFWU.Environment e in _firmwareHeader.Head.Whitelist.Environment)
                {
                    // A duplicate Key in the whitelist keeps the last Match.
                    dict[e.Key] = e.Match;
                }
            }
            return new ReadOnlyDictionary<string, string>(dict);
        }

        /// <summary>
        /// Loads the specified firmware xml file.
        /// </summary>
        /// <param name="fwData">The source which contains the firmware xml file.</param>
        /// <param name="headerOnly">Specifies if all the data or only the header will be loaded. Parsing only the header can save some time.</param>
        /// <returns>True if the file was successfully loaded, otherwise false.</returns>
        public bool Load(DataReader fwData, bool headerOnly)
        {
            // The header and the firmware are cleared first, so a failed load leaves FileLoaded false
            // and GetApplication does not return data from an earlier full load.
            _firmwareHeader = null;
            _firmware = null;
            if (fwData == null || !fwData.DataSourceExists)
            {
                // When fwData is null, the message shows an empty name.
                LastError = $"FirmwareHeaderOnly '{fwData}' not found.";
                FirmwareFile = string.Empty;
                WriteLine(LastError);
                return false;
            }

            if (headerOnly)
            {
                var serializer = new XmlSerializer(typeof(FirmwareHeaderOnly));
                var sw = Stopwatch.StartNew();
                using (var file = fwData.CreateStream())
                {
                    // Header-only mode parses into a lighter type, which saves time on large
                    // files. XML errors propagate as exceptions rather than as a false result.
                    _firmwareHeader = (IFirmwareHeader)serializer.Deserialize(file);
                    sw.Stop();
                }
                WriteLine($"Firmware '{fwData}' successfully loaded (header only) in {sw.ElapsedMilliseconds}ms");
            }
            else
            {
                var serializer = new XmlSerializer(typeof(FFWU.Firmware));
                var sw = Stopwatch.StartNew();
                using (var file = fwData.CreateStream())
                {
                    _firmware = (FFWU.Firmware)serializer.Deserialize(file);
                    // The full firmware also implements the header, so the header getters work
                    // after either mode.
                    _firmwareHeader = _firmware;
                    sw.Stop();
                }
                WriteLine($"Firmware '{fwData}' successfully loaded in {sw.ElapsedMilliseconds}ms");
            }
            LastError = string.Empty;
            FirmwareFile = fwData.ToString();
            return true;

        }

        private void WriteLine(string msg)
        {
        }

    }
}
