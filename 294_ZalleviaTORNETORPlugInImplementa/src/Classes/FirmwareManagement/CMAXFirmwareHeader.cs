using System;
using System.Globalization;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement
{
    /// <summary>
    /// Base class for the CMAX firmware headers.
    /// </summary>
    public abstract class CMAXFirmwareHeader : FirmwareHeader
    {
        #region Fields

        /// <summary>
        /// Every field below is filled only through the protected setters, which the
        /// version-specific readers call while parsing a header, and is read back through the
        /// properties.
        /// </summary>
        private uint buildNumber;
        private byte cBusRevision;
        private uint checksum;
        private uint compatibilityInfoIdentificationData1;
        private uint compatibilityInfoIdentificationData2;
        private uint compatibilityInfoIdentificationData3;
        private uint currentBootloaderVersion;
        private uint fhppVersion;
        private uint fileLength;
        private uint firmwareDataLength;
        private uint firmwareFormat;
        private uint firmwareVersion;
        private uint flashDataChecksum;
        private uint flashDataLength;
        private uint hardwareVersion;
        private string manufacturerDeviceName;
        private uint maximumHardwareVersion;
        private uint maximumPluginVersion;
        private uint minimumBootloaderVersion;
        private uint minimumHardwareVersion;
        private uint minimumPluginVersion;
        private uint recommendedHardwareVersion;
        private uint recommendedPluginVersion;
        private string versionInfo;
        /// <summary>
        /// Starts true so that a header is offered for download until CalculateDownloadableState or
        /// SetDownloadable says otherwise.
        /// </summary>
        private bool downloadable = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CMAXFirmwareHeader"/> class.
        /// </summary>
        protected CMAXFirmwareHeader()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the required family ID.
        /// </summary>
        protected override uint RequiredFamilyID
        {
            get
            {
                // Zero is returned as the required family ID, so no particular family value is
                // demanded here.
                return 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this is a valid device identifier.
        /// </summary>
        protected override bool IsValidDeviceIdentifier
        {
            get
            {
                // A header is accepted only when its device identifier is exactly 0xB0; any other
                // value makes it an invalid identifier for this drive.
                return this.DeviceIdentifier == 0xB0;
            }
        }

        /// <summary>
        /// Gets the firmware version.
        /// </summary>
        public string FirmwareVersion
        {
            get
            {
                // Combines the raw version word with the build number; see ConvertToVersion(uint,
                // uint) for the shape of the resulting string.
                return ConvertToVersion(this.firmwareVersion, this.buildNumber);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is downloadable.
        /// </summary>
        public bool IsDownloadable
        {
            get
            {
                return this.downloadable;
            }
        }

        /// <summary>
        /// Gets the build number.
        /// </summary>
        public virtual uint BuildNumber
        {
            get
            {
                return this.buildNumber;
            }
        }

        /// <summary>
        /// Gets the checksum.
        /// </summary>
        public virtual ulong Checksum
        {
            get
            {
                // The field is a uint widened to ulong, so it can be compared directly with the
                // ulong CRC32 result during verification.
                return this.checksum;
            }
        }

        /// <summary>
        /// Gets the length of file.
        /// </summary>
        public virtual uint FileLength
        {
            get
            {
                return this.fileLength;
            }
        }

        /// <summary>
        /// Gets the compatibility info identification data1.
        /// </summary>
        public virtual string CompatibilityInfoIdentificationData1
        {
            get
            {
                return ConvertToVersion(this.compatibilityInfoIdentificationData1);
            }
        }

        /// <summary>
        /// Gets the compatibility info identification data2.
        /// </summary>
        public virtual string CompatibilityInfoIdentificationData2
        {
            get
            {
                return ConvertToVersion(this.compatibilityInfoIdentificationData2);
            }
        }

        /// <summary>
        /// Gets the compatibility info identification data3.
        /// </summary>
        public virtual string CompatibilityInfoIdentificationData3
        {
            get
            {
                return ConvertToVersion(this.compatibilityInfoIdentificationData3);
            }
        }

        /// <summary>
        /// Gets the minimum bootloader version.
        /// </summary>
        public virtual string MinimumBootloaderVersion
        {
            get
            {
                // Bootloader versions use the three-part long format rather than the two-part
                // major.minor format.
                return ConvertToLongVersion(this.minimumBootloaderVersion);
            }
        }

        /// <summary>
        /// Gets the current bootloader version.
        /// </summary>
        public virtual string CurrentBootloaderVersion
        {
            get
            {
                return ConvertToLongVersion(this.currentBootloaderVersion);
            }
        }

        /// <summary>
        /// Gets the fhpp version.
        /// </summary>
        public string FHPPVersion
        {
            get
            {
                return ConvertToVersion(this.fhppVersion);
            }
        }

        /// <summary>
        /// Gets the hardware version.
        /// </summary>
        public string HardwareVersion
        {
            get
            {
                return ConvertToVersion(this.hardwareVersion);
            }
        }

        /// <summary>
        /// Gets the firmware format.
        /// </summary>
        public uint FirmwareFormat
        {
            get
            {
                return this.firmwareFormat;
            }
        }

        /// <summary>
        /// Gets the name of the manufacturer device.
        /// </summary>
        public string ManufacturerDeviceName
        {
            get
            {
                return this.manufacturerDeviceName;
            }
        }

        /// <summary>
        /// Gets the version info.
        /// </summary>
        public string VersionInfo
        {
            get
            {
                return this.versionInfo;
            }
        }

        /// <summary>
        /// Gets the length of the flash data.
        /// </summary>
        public virtual uint FlashDataLength
        {
            get
            {
                return this.flashDataLength;
            }
        }

        /// <summary>
        /// Gets the flash data checksum.
        /// </summary>
        public virtual uint FlashDataChecksum
        {
            get
            {
                return this.flashDataChecksum;
            }
        }

        /// <summary>
        /// Gets the bus revision.
        /// </summary>
        public virtual byte CBusRevision
        {
            get
            {
                return this.cBusRevision;
            }
        }

        /// <summary>
        /// Gets the length of the firmware data.
        /// </summary>
        public virtual uint FirmwareDataLength
        {
            get
            {
                return this.firmwareDataLength;
            }
        }

        /// <summary>
        /// Gets the minimum plugin version.
        /// </summary>
        public virtual string MinimumPluginVersion
        {
            get
            {
                // Plugin versions keep only the low 16 bits, shown as hex "major.minor", so 0x0203
                // gives "2.3".
                return ConvertToSoftwareVersion(this.minimumPluginVersion);
            }
        }

        /// <summary>
        /// Gets the minimum raw plugin version.
        /// </summary>
        public uint MinimumPluginVersionRaw
        {
            get
            {
                return this.minimumPluginVersion;
            }
        }

        /// <summary>
        /// Gets the maximum plugin version.
        /// </summary>
        public virtual string MaximumPluginVersion
        {
            get
            {
                return ConvertToSoftwareVersion(this.maximumPluginVersion);
            }
        }

        /// <summary>
        /// Gets the recommended plugin version.
        /// </summary>
        public virtual string RecommendedPluginVersion
        {
            get
            {
                return ConvertToSoftwareVersion(this.recommendedPluginVersion);
            }
        }

        /// <summary>
        /// Gets the recommended raw plugin version.
        /// </summary>
        public uint RecommendedPluginVersionRaw 
        {
            get
            {
                return this.recommendedPluginVersion;
            }
        }

        /// <summary>
        /// Gets the minimum hardware version.
        /// </summary>
        public virtual string MinimumHardwareVersion
        {
            get
            {
                return ConvertToVersion(this.minimumHardwareVersion);
            }
        }

        /// <summary>
        /// Gets the maximum hardware version.
        /// </summary>
        public virtual string MaximumHardwareVersion
        {
            get
            {
                return ConvertToVersion(this.maximumHardwareVersion);
            }
        }

        /// <summary>
        /// Gets the recommended hardware version.
        /// </summary>
        public virtual string RecommendedHardwareVersion
        {
            get
            {
                return ConvertToVersion(this.recommendedHardwareVersion);
            }
        }

        #endregion

        /// <summary>
        /// Checks the compatibility for the given criteria.
        /// </summary>
        /// <param name="serviceProvider">service provider</param>
        /// <param name="criteria">criteria</param>
        /// <returns>Compatibility check result</returns>
        public CompatibilityCheckResult CheckCompatibility(IEditorServiceProvider serviceProvider, string criteria)
        {
            // Criteria are matched against translation IDs, so the caller must pass one of the
            // three IDs listed in CMAXFirmwareHeaderTemplate.CompatibilityCriteria.
            if (criteria == TranslationsAccessor.GetTranslations(serviceProvider).FirmwareDownloadHardwareVersion.ID)
            {
                // Hardware is checked against a minimum, a recommended and a maximum version, so a
                // device can fail for being too new as well as too old.
                return CheckCompatibility(serviceProvider, ParamsAccessor.GetParams(serviceProvider).CMAX.Info.HardwareVersion.Value, this.MinimumHardwareVersion, this.RecommendedHardwareVersion, this.MaximumHardwareVersion);
            }
            else if (criteria == TranslationsAccessor.GetTranslations(serviceProvider).FirmwareDownloadBootloaderVersion.ID)
            {
                // Bootloader is checked only against a minimum; there is no recommended or maximum
                // bootloader version.
                return CheckCompatibility(serviceProvider, ParamsAccessor.GetParams(serviceProvider).CMAX.Info.BootloaderVersion.Value, this.MinimumBootloaderVersion);
            }
            else if (criteria == TranslationsAccessor.GetTranslations(serviceProvider).FirmwareDownloadPluginVersion.ID)
            {
                return CheckCompatibility(serviceProvider, ParamsAccessor.GetParams(serviceProvider).CMAX.Info.PluginVersion.Value, this.MinimumPluginVersion, this.RecommendedPluginVersion, this.MaximumPluginVersion);
            }
            else
            {
                // Any other criteria string is rejected with an exception instead of returning a
                // default result.
                throw new ArgumentException("Unknown criteria for compatibility check!");
            }
        }

        /// <summary>
        /// Calculates the downloadable state.
        /// </summary>
        /// <param name="serviceProvider">service provider</param>
        public void CalculateDownloadableState(IEditorServiceProvider serviceProvider)
        {
            // The flag is reset first so that an earlier incompatible result does not stick once
            // the device values change.
            this.downloadable = true;

            // Only Incompatible clears the flag; Unknown (device version "0") and Usable still
            // leave the firmware downloadable.
            this.downloadable &= this.CheckCompatibility(serviceProvider, TranslationsAccessor.GetTranslations(serviceProvider).FirmwareDownloadHardwareVersion.ID).ApplicabilityState != Controls.ApplicabilityState.Incompatible;
            this.downloadable &= this.CheckCompatibility(serviceProvider, TranslationsAccessor.GetTranslations(serviceProvider).FirmwareDownloadBootloaderVersion.ID).ApplicabilityState != Controls.ApplicabilityState.Incompatible;
            this.downloadable &= this.CheckCompatibility(serviceProvider, TranslationsAccessor.GetTranslations(serviceProvider).FirmwareDownloadPluginVersion.ID).ApplicabilityState != Controls.ApplicabilityState.Incompatible;
        }

        /// <summary>
        /// Returns the tooltip text.
        /// </summary>
        /// <param name="serviceProvider">service provider</param>
        /// <returns>tooltip text</returns>
        public virtual string GetTooltipText(IEditorServiceProvider serviceProvider)
        {
            return this.versionInfo;
        }

        /// <summary>
        /// Sets the downloadable.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetDownloadable(bool value)
        {
            this.downloadable = value;
        }

        /// <summary>
        /// Sets the firmware version.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetFirmwareVersion(uint value)
        {
            this.firmwareVersion = value;
        }

        /// <summary>
        /// Sets the minimum plugin version.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetMinimumPluginVersion(uint value)
        {
            this.minimumPluginVersion = value;
        }

        /// <summary>
        /// Sets the maximum plugin version.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetMaximumPluginVersion(uint value)
        {
            this.maximumPluginVersion = value;
        }

        /// <summary>
        /// Sets the recommended plugin version.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetRecommendedPluginVersion(uint value)
        {
            this.recommendedPluginVersion = value;
        }

        /// <summary>
        /// Sets the minimum hardware version.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetMinimumHardwareVersion(uint value)
        {
            this.minimumHardwareVersion = value;
        }

        /// <summary>
        /// Sets the maximum hardware version.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetMaximumHardwareVersion(uint value)
        {
            this.maximumHardwareVersion = value;
        }

        /// <summary>
        /// Sets the recommended hardware version.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetRecommendedHardwareVersion(uint value)
        {
            this.recommendedHardwareVersion = value;
        }

        /// <summary>
        /// Sets the build number.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetBuildNumber(uint value)
        {
            this.buildNumber = value;
        }

        /// <summary>
        /// Sets the checksum.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetChecksum(uint value)
        {
            this.checksum = value;
        }

        /// <summary>
        /// Sets the length of the file.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetFileLength(uint value)
        {
            this.fileLength = value;
        }

        /// <summary>
        /// Sets the compatibility info identification data1.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetCompatibilityInfoIdentificationData1(uint value)
        {
            this.compatibilityInfoIdentificationData1 = value;
        }

        /// <summary>
        /// Sets the compatibility info identification data2.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetCompatibilityInfoIdentificationData2(uint value)
        {
            this.compatibilityInfoIdentificationData2 = value;
        }

        /// <summary>
        /// Sets the compatibility info identification data3.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetCompatibilityInfoIdentificationData3(uint value)
        {
            this.compatibilityInfoIdentificationData3 = value;
        }

        /// <summary>
        /// Sets the minimum bootloader version.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetMinimumBootloaderVersion(uint value)
        {
            this.minimumBootloaderVersion = value;
        }

        /// <summary>
        /// Sets the current bootloader version.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetCurrentBootloaderVersion(uint value)
        {
            this.currentBootloaderVersion = value;
        }

        /// <summary>
        /// Sets the fhpp version.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetFhppVersion(uint value)
        {
            this.fhppVersion = value;
        }

        /// <summary>
        /// Sets the hardware version.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetHardwareVersion(uint value)
        {
            this.hardwareVersion = value;
        }

        /// <summary>
        /// Sets the firmware format.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetFirmwareFormat(uint value)
        {
            this.firmwareFormat = value;
        }

        /// <summary>
        /// Sets the name of the manufacturer device.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetManufacturerDeviceName(string value)
        {
            this.manufacturerDeviceName = value;
        }

        /// <summary>
        /// Sets the version info.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetVersionInfo(string value)
        {
            this.versionInfo = value;
        }

        /// <summary>
        /// Sets the length of the flash data.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetFlashDataLength(uint value)
        {
            this.flashDataLength = value;
        }

        /// <summary>
        /// Sets the flash data checksum.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetFlashDataChecksum(uint value)
        {
            this.flashDataChecksum = value;
        }

        /// <summary>
        /// Sets the C bus revision.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetCBusRevision(byte value)
        {
            this.cBusRevision = value;
        }

        /// <summary>
        /// Sets the length of the firmware data.
        /// </summary>
        /// <param name="value">value</param>
        protected void SetFirmwareDataLength(uint value)
        {
            this.firmwareDataLength = value;
        }

        /// <summary>
        /// Checks the compatibility.
        /// </summary>
        /// <param name="serviceProvider">service provider</param>
        /// <param name="ownVersion">own version</param>
        /// <param name="minimalVersion">minimal version</param>
        /// <returns>comaptibility check result</returns>
        public static CompatibilityCheckResult CheckCompatibility(
            IEditorServiceProvider serviceProvider, string ownVersion, string minimalVersion)
        {
            // A device version equal to "0" means the version is not known yet, so the result is
            // Unknown instead of a failed comparison.
            if (CMAXLogic.CompareVersion(ownVersion, "0") == 0)
            {
                return new CompatibilityCheckResult(Controls.ApplicabilityState.Unknown, string.Empty);
            }
            else if (CMAXLogic.CompareVersion(ownVersion, minimalVersion) < 0)
            {
                return
                    new CompatibilityCheckResult(
                        Controls.ApplicabilityState.Incompatible,
                        string.Format(
                            CultureInfo.InvariantCulture,
                            TranslationsAccessor.GetTranslations(
                                serviceProvider).FirmwareDownloadCompatibilityLowerThanMinimalVersion.TranslatedMsg,
                            minimalVersion));
            }
            else
            {
                return new CompatibilityCheckResult(Controls.ApplicabilityState.Optimal, string.Empty);
            }
        }

        /// <summary>
        /// Checks the compatibility.
        /// </summary>
        /// <param name="serviceProvider">service provider</param>
        /// <param name="ownVersion">own version</param>
        /// <param name="minimalVersion">minimal version (for software min. plugin version and for hardware min. hardware version)</param>
        /// <param name="optimalVersion">optimal version (for software recommended plugin version and for hardware recommended hardware version)</param>
        /// <returns>comaptibility check result</returns>
        public static CompatibilityCheckResult CheckCompatibility(
            IEditorServiceProvider serviceProvider, string ownVersion, string minimalVersion, string optimalVersion)
        {
            if (CMAXLogic.CompareVersion(ownVersion, "0") == 0)
            {
                return new CompatibilityCheckResult(Controls.ApplicabilityState.Unknown, string.Empty);
            }
            else if (CMAXLogic.CompareVersion(ownVersion, minimalVersion) < 0)
            {
                return
                    new CompatibilityCheckResult(
                        Controls.ApplicabilityState.Incompatible,
                        string.Format(
                            CultureInfo.InvariantCulture,
                            TranslationsAccessor.GetTranslations(
                                serviceProvider).FirmwareDownloadCompatibilityLowerThanMinimalVersion.TranslatedMsg,
                            minimalVersion));
            }
            else if (CMAXLogic.CompareVersion(ownVersion, optimalVersion) < 0)
            {
                return
                    new CompatibilityCheckResult(
                        Controls.ApplicabilityState.Usable,
                        string.Format(
                            CultureInfo.InvariantCulture,
                            TranslationsAccessor.GetTranslations(
                                serviceProvider).FirmwareDownloadCompatibilityNotOptimal.TranslatedMsg,
                            optimalVersion));
            }
            else
            {
                return new CompatibilityCheckResult(Controls.ApplicabilityState.Optimal, string.Empty);
            }
        }

        /// <summary>
        /// Checks the compatibility.
        /// </summary>
        /// <param name="serviceProvider">service provider</param>
        /// <param name="ownVersion">Own version.</param>
        /// <param name="minimalVersion">minimal version (for software min. plugin version and for hardware min. hardware version)</param>
        /// <param name="optimalVersion">optimal version (for software recommended plugin version and for hardware recommended hardware version)</param>
        /// <param name="maximalVersion">maximal version (for software max. plugin version and for hardware max. hardware version)</param>
        /// <returns>comaptibility check result</returns>
        public static CompatibilityCheckResult CheckCompatibility(
            IEditorServiceProvider serviceProvider, string ownVersion, string minimalVersion, string optimalVersion, string maximalVersion)
        {
            // The order of checks matters: unknown comes first, then the maximum, then the
            // minimum, then the recommended version, and the first match decides the state and
            // message.
            if (CMAXLogic.CompareVersion(ownVersion, "0") == 0)
            {
                return new CompatibilityCheckResult(Controls.ApplicabilityState.Unknown, string.Empty);
            }
            else if (CMAXLogic.CompareVersion(maximalVersion, "0") != 0 && CMAXLogic.CompareVersion(ownVersion, maximalVersion) > 0)
            {
                return
                    new CompatibilityCheckResult(
                        Controls.ApplicabilityState.Incompatible,
                        string.Format(
                            CultureInfo.InvariantCulture,
                            TranslationsAccessor.GetTranslations(
                                serviceProvider).FirmwareDownloadCompatibilityHigherThanMaximalVersion.TranslatedMsg,
                            maximalVersion));
            }
            else if (CMAXLogic.CompareVersion(ownVersion, minimalVersion) < 0)
            {
                return
                    new CompatibilityCheckResult(
                        Controls.ApplicabilityState.Incompatible,
                        string.Format(
                            CultureInfo.InvariantCulture,
                            TranslationsAccessor.GetTranslations(
                                serviceProvider).FirmwareDownloadCompatibilityLowerThanMinimalVersion.TranslatedMsg,
                            minimalVersion));
            }
            else if (CMAXLogic.CompareVersion(ownVersion, optimalVersion) < 0)
            {
                return
                    new CompatibilityCheckResult(
                        Controls.ApplicabilityState.Usable,
                        string.Format(
                            CultureInfo.InvariantCulture,
                            TranslationsAccessor.GetTranslations(
                                serviceProvider).FirmwareDownloadCompatibilityNotOptimal.TranslatedMsg,
                            optimalVersion));
            }
            else
            {
                return new CompatibilityCheckResult(Controls.ApplicabilityState.Optimal, string.Empty);
            }
        }

        /// <summary>
        /// Converts to version.
        /// </summary>
        /// <param name="rawVersion">the raw version.</param>
        /// <param name="buildNumber">the build number.</param>
        /// <returns>string version.</returns>
        public static string ConvertToVersion(uint rawVersion, uint buildNumber)
        {
            string version = ConvertToVersion(rawVersion);

            if (CMAXLogic.CompareVersion(version, "2.1") > 0)
            {
                return string.Format(
                        CultureInfo.InvariantCulture,
                        "{0}.{1:X}.{2:X}",
                        version,
                        (rawVersion & 0xFF000000) >> 24,
                        buildNumber);
            }
            else
            {
                return string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}.{1:X}", 
                    version, 
                    buildNumber);
            }
        }

        /// <summary>
        /// Converts to version.
        /// </summary>
        /// <param name="rawVersion">the raw version.</param>
        /// <returns>converted version.</returns>
        public static string ConvertToVersion(uint rawVersion)
        {
            // Only the low 16 bits are used and each part is printed in hex, so 0x0A10 becomes
            // "A.10".
            uint versionMajor = (rawVersion & 0xFF00) >> 0x08;
            uint versionMinor = rawVersion & 0x00FF;
            return string.Format("{0:X}.{1:X}", versionMajor, versionMinor);
        }

        /// <summary>
        /// Converts to long version.
        /// </summary>
        /// <param name="rawVersion">the raw version.</param>
        /// <returns>converted version.</returns>
        public static string ConvertToLongVersion(long rawVersion)
        {
            // The major part comes from the upper 16 bits, but the output order is
            // minor.release.major. For example, 0x00030102 gives "1.2.3".
            uint versionMajor = (uint)(rawVersion & 0xFFFF0000) >> 0x10;
            uint versionMinor = (uint)(rawVersion & 0xFF00) >> 0x08;
            uint versionRelease = (uint)rawVersion & 0x00FF;
            return string.Format(CultureInfo.InvariantCulture, "{0:X}.{1:X}.{2:X}", versionMinor, versionRelease, versionMajor);
        }

        /// <summary>
        /// Converts the version to long.
        /// </summary>
        /// <param name="version">the version.</param>
        /// <returns>converted version.</returns>
        public static long ConvertVersionToLong(string version)
        {
            // Both dots are removed and what is left is parsed as hex, so "1.2.3" becomes 0x123.
            // The input must contain at least two dots; otherwise IndexOf returns -1 and Remove
            // throws.
            version = version.Remove(version.IndexOf('.'), 1);
            version = version.Remove(version.IndexOf('.'), 1);
            return Convert.ToInt64(version, 16);
        }

        /// <summary>
        /// Converts to software version.
        /// </summary>
        /// <param name="rawVersion">the raw version.</param>
        /// <returns>converted version.</returns>
        public static string ConvertToSoftwareVersion(uint rawVersion)
        {
            uint versionMajor = (rawVersion & 0xFF00) >> 0x08;
            uint versionMinor = rawVersion & 0x00FF;
            return string.Format("{0:X}.{1:X}", versionMajor, versionMinor);
        }

        /// <summary>
        /// Converts to date time.
        /// </summary>
        /// <param name="bytes">the bytes.</param>
        /// <param name="format">the format.</param>
        /// <returns>converted datetime.</returns>
        public static DateTime ConvertToDateTime(byte[] bytes, string format)
        {
            string datetime = ConvertToString(bytes);
            // The Substring length is one more than the format string, which works with the single
            // "s" seconds specifier in the V109 format for seconds of 10 or more. The bytes must
            // hold at least that many characters after trimming.
            datetime = datetime.Substring(0, format.Length + 1);
            // en-US is fixed so that parsing the date does not depend on the user's current
            // culture.
            CultureInfo culture = new CultureInfo("en-US");
            return DateTime.ParseExact(datetime, format, culture);
        }

        /// <summary>
        /// Converts to string.
        /// </summary>
        /// <param name="bytes">The byte array.</param>
        /// <returns>converted string.</returns>
        public static string ConvertToString(byte[] bytes)
        {
            char[] chars = new char[bytes.Length];

            for (int i = 0; i < bytes.Length; i++)
            {
                // Each byte maps straight to the char with the same code (Latin-1 style); no
                // encoding is applied.
                chars[i] = (char)bytes[i];
            }

            // Trim removes surrounding whitespace from the fixed-width field but not NUL
            // characters.
            return new string(chars).Trim();
        }

        /// <summary>
        /// Converts the version to uint.
        /// </summary>
        /// <param name="version">the version.</param>
        /// <returns>converted version.</returns>
        public static uint ConvertVersionToUInt(string version)
        {
            // Only the first dot is removed before parsing as hex, so "2.3" becomes 0x23. A string
            // without a dot makes IndexOf return -1 and Remove throw.
            return uint.Parse(version.Remove(version.IndexOf("."), 1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts the version to raw.
        /// </summary>
        /// <param name="version">the version.</param>
        /// <returns>raw version.</returns>
        public static uint ConvertVersionToRaw(string version)
        {
            // Accepts "major.minor.release" or "major.minor.identification.release". Any parse or
            // index failure, for example fewer than three parts, returns 0.
            string[] versionArray = version.Split('.');

            try
            {
                uint versionMajor = 0;
                uint versionMinor = 0;
                uint versionIdentification = 0;
                uint versionRelease = 0;

                versionMajor = uint.Parse(versionArray[0], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                versionMinor = uint.Parse(versionArray[1], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                if (versionArray.Length < 4) // no identification number
                {
                    versionIdentification = 0x0;
                    versionRelease = uint.Parse(versionArray[2], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                }
                else
                {
                    versionIdentification = uint.Parse(versionArray[2], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    versionRelease = uint.Parse(versionArray[3], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                }

                // Packed byte layout, from low to high: minor, major, release, identification. For
                // example, "2.3.5" gives 0x00050203.
                uint versionBytes = versionMinor & 0xFF;
                versionBytes += (versionMajor & 0xFF) << 8;
                versionBytes += (versionRelease & 0xFF) << 16;
                versionBytes += (versionIdentification & 0xFF) << 24;
                return versionBytes;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
