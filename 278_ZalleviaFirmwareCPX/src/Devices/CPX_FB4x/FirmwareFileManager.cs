using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Zallevia.Data;

namespace Zallevia.Firmware.CPX_FB4x.Base
{
    /// <summary>
    /// Firmware file of the CPX-FB4x bus nodes (.fb43f/.fb44f/.fb45f): an XML document
    /// &lt;firmware version="1"&gt; whose &lt;head&gt; holds version, device-family (30 = CPX-FB43,
    /// 31 = CPX-FB44, 32 = CPX-FB45), changelog per language, date and a whitelist of device
    /// conditions (keys "hw.revision" and "module.code", comma separated), followed by
    /// &lt;image&gt; with the native firmware image in base64.
    /// </summary>
    public class FirmwareFileManager : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareFileManager
    {
        private static readonly Dictionary<string, string> DeviceFamilies = new Dictionary<string, string>
        {
            { "30", "CPX-FB43" },
            { "31", "CPX-FB44" },
            { "32", "CPX-FB45" }
        };

        private readonly Dictionary<string, string> _releaseNotes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<(uint ModuleCode, uint SubModuleCode)> _moduleCodes = new List<(uint, uint)>();
        private byte[] _image = new byte[0];
        private string _deviceType = string.Empty;
        private string _softwareRevision = string.Empty;
        private string _hardwareRevisions = string.Empty;
        private string _protocolName = "PROFINET IO";
        private DateTime _releaseDate = DateTime.MinValue;
        private string _inputFileName = string.Empty;

        public FirmwareFileManager()
        {
        }

        public override string InputFileName
        {
            get => _inputFileName;
            set => _inputFileName = value;
        }

        public override DateTime ReleaseDate
        {
            get => _releaseDate;
            set => _releaseDate = value;
        }

        public override string DeviceType
        {
            get => _deviceType;
            set => _deviceType = value;
        }

        public override string SoftwareRevision
        {
            get => _softwareRevision;
            set => _softwareRevision = value;
        }

        public override string HardwareRevisions
        {
            get => _hardwareRevisions;
            set => _hardwareRevisions = value;
        }

        public override string ProtocolName
        {
            get => _protocolName;
            set => _protocolName = value;
        }

        public override int[] GetHardwareRevisions()
        {
            return _hardwareRevisions.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(r => int.Parse(r.Trim(), CultureInfo.InvariantCulture)).ToArray();
        }

        public override void AddModuleCode(uint moduleCode, uint subModuleCode)
        {
            _moduleCodes.Add((moduleCode, subModuleCode));
        }

        public override void AddReleaseNote(string language, string note)
        {
            _releaseNotes[language] = note;
        }

        public override string GetReleaseNote(string language, string fallbackLanguage = "EN")
        {
            if (_releaseNotes.TryGetValue(language ?? string.Empty, out var note))
                return note;
            return _releaseNotes.TryGetValue(fallbackLanguage ?? string.Empty, out note) ? note : string.Empty;
        }

        public override Dictionary<string, object> GetModuleCodeInformations()
        {
            var result = new Dictionary<string, object>();
            for (var i = 0; i < _moduleCodes.Count; i++)
            {
                result.Add(string.Format("[{0}]ModuleCode", i), _moduleCodes[i].ModuleCode);
                result.Add(string.Format("[{0}]SubModuleCode", i), _moduleCodes[i].SubModuleCode);
            }
            return result;
        }

        public override string GetReleaseSWRevision()
        {
            return _softwareRevision;
        }

        /// <summary>
        /// Without module codes in the whitelist every module code is accepted.
        /// </summary>
        public override bool ContainsModuleCode(uint moduleCode, uint subModuleCode)
        {
            return _moduleCodes.Count == 0 || _moduleCodes.Any(m => m.ModuleCode == moduleCode && m.SubModuleCode == subModuleCode);
        }

        public override void LoadContainerFile(DataReader file)
        {
            using (var stream = file.CreateStream())
                Load(stream, file.Name, true);
        }

        public override void LoadContainerFile(Stream stream)
        {
            Load(stream, string.Empty, true);
        }

        public override void LoadContainerFileHeader(DataReader file)
        {
            using (var stream = file.CreateStream())
                Load(stream, file.Name, false);
        }

        public override void WriteNativeFirmwareData(string file)
        {
            File.WriteAllBytes(file, _image);
        }

        private void Load(Stream stream, string name, bool withImage)
        {
            _releaseNotes.Clear();
            _moduleCodes.Clear();
            _image = new byte[0];
            _hardwareRevisions = string.Empty;
            _inputFileName = name;

            var document = new XmlDocument();
            document.Load(stream);
            var root = document.DocumentElement;
            if (root == null || root.Name != "firmware")
                throw new InvalidDataException("No CPX-FB4x firmware file: the root element is not 'firmware'.");
            var version = root.GetAttribute("version");
            if (version.Length > 0 && version != "1")
                throw new InvalidDataException("Firmware file version not supported: " + version);
            var head = root["head"] ?? throw new InvalidDataException("The firmware file has no head.");

            _softwareRevision = head["version"]?.InnerText ?? throw new InvalidDataException("The firmware file has no version.");
            var family = head["device-family"]?.InnerText ?? string.Empty;
            if (!DeviceFamilies.TryGetValue(family, out _deviceType))
                throw new InvalidDataException("Unknown device family: " + family);
            foreach (XmlElement changelog in head.GetElementsByTagName("changelog"))
            {
                var lang = changelog.GetAttribute("lang");
                AddReleaseNote(lang.Length > 0 ? lang : "en", changelog.InnerText);
            }
            _releaseDate = head["date"] != null
                ? DateTime.Parse(head["date"].InnerText, CultureInfo.InvariantCulture)
                : DateTime.MinValue;
            if (head["whitelist"] != null)
            {
                foreach (XmlElement device in head["whitelist"].ChildNodes.OfType<XmlElement>())
                {
                    var match = device.GetAttribute("match");
                    switch (device.GetAttribute("key"))
                    {
                        case "hw.revision":
                            _hardwareRevisions = match;
                            break;
                        case "module.code":
                            foreach (var code in match.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                var parts = code.Split('.');
                                AddModuleCode(uint.Parse(parts[0].Trim(), CultureInfo.InvariantCulture),
                                    parts.Length > 1 ? uint.Parse(parts[1], CultureInfo.InvariantCulture) : 0);
                            }
                            break;
                    }
                }
            }
            if (withImage)
            {
                var image = root["image"] ?? throw new InvalidDataException("The firmware file has no image.");
                _image = Convert.FromBase64String(image.InnerText.Trim());
            }
        }
    }
}
