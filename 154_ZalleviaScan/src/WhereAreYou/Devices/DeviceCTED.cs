using Zallevia.Scan.Firmware;
using Zallevia.Scan.Protocol.WAY;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Zallevia.Scan.WhereAreYou.Devices
{
	/// <summary>
	/// CTED-MP direct bus integration. One instance keeps the part number, order code and firmware
	/// version of the device it last recognised in IsDevice.
	/// </summary>
	public class DeviceCTED :
		DeviceBase
	{
		/// <summary>
		/// Geräte-Identifikation
		/// </summary>
		private const string ID = @"28FBCA71-523C-49AA-AF78-37B20FB826D9";

		/// <summary>
		/// Hardware-Typ
		/// </summary>
		private const string HARDWARE_TYPE_NAME = "CTED-MP";

		/// <summary>
		/// Produktgruppe
		/// </summary>
		private const string ProductGroup = "CTED-MP";

		/// <summary>
		/// Produktgruppe Beschreibung
		/// </summary>
		private const string ProductGroupDescription = "Direct bus integration for VTUX";

		/// <summary>
		/// Geräte
		/// </summary>
		private enum Device
		{
			/// <summary>
			/// CTED-MP-P-M8
			/// </summary>
			CTED_MP_P_M8 = 1,

			/// <summary>
			/// CTED-MP-P-M12
			/// </summary>
			CTED_MP_P_M12 = 2,

			/// <summary>
			/// CTED-MP-P-RJ45
			/// </summary>
			CTED_MP_P_RJ45 = 3,

			/// <summary>
			/// CTED-MP-S-M8
			/// </summary>
			CTED_MP_S_M8 = 4,

			/// <summary>
			/// CTED-MP-S-M12
			/// </summary>
			CTED_MP_S_M12 = 5,

			/// <summary>
			/// CTED-MP-S-RJ45
			/// </summary>
			CTED_MP_S_RJ45 = 6,
		}

	    /// <summary>
	    /// Set as a side effect of IsDevice and read by the getters below. The type name getters
	    /// reflect the last device checked; version and part number are read from the device passed.
	    /// </summary>
	    private string _partNumber;
	    private string _noc;
	    private string _fwVersion;

        /// <summary>
        /// Builds the blacklist entry from the device ID and the hardware type name, joined by a
        /// space.
        /// </summary>
        public static string BlackListItem()
		{
			return ID + " " + HARDWARE_TYPE_NAME;
		}

	    /// <summary>
		/// Initializes a new instance of the <see cref="DeviceCTED" /> class.
		/// </summary>
		/// <param name="scanHandler"></param>
		/// <param name="commandManager"></param>
		/// <returns></returns>
		public DeviceCTED(IScanHandler scanHandler, ICommandManager commandManager)
			: base(commandManager,
				   "40",
				   new Guid(ID),
				   HARDWARE_TYPE_NAME,
				   true,
				   scanHandler,
				   new List<ProductInfo>
					   {
						   new ProductInfo(new Guid(@"{7ED34233-F825-4BFF-97A6-A2A11E537C80}"), (int)Device.CTED_MP_P_M8,      @"8208387",    @"CTED-MP-P-M8",      ProductGroup, ProductGroupDescription),
						   new ProductInfo(new Guid(@"{E880C4FE-E090-4FB4-B6B3-4F53F226789E}"), (int)Device.CTED_MP_P_M12,     @"8208383",    @"CTED-MP-P-M12",     ProductGroup, ProductGroupDescription),
						   new ProductInfo(new Guid(@"{442F69EA-E8A4-4620-8990-7D13FD9C114F}"), (int)Device.CTED_MP_P_RJ45,   @"8208385",    @"CTED-MP-P-RJ45",    ProductGroup, ProductGroupDescription),
						   new ProductInfo(new Guid(@"{2BC56373-B506-40B2-AF82-854B00C9F838}"), (int)Device.CTED_MP_S_M8,      @"8208386",    @"CTED-MP-S-M8",      ProductGroup, ProductGroupDescription),
						   new ProductInfo(new Guid(@"{E5DF9E38-193F-4759-BA08-A5D206412ABD}"), (int)Device.CTED_MP_S_M12,     @"8208382",    @"CTED-MP-S-M12",     ProductGroup, ProductGroupDescription),
						   new ProductInfo(new Guid(@"{051A2E6D-7CB3-44E5-860F-886DC246434C}"), (int)Device.CTED_MP_S_RJ45,    @"8208384",    @"CTED-MP-S-RJ45",    ProductGroup, ProductGroupDescription)
					   })
		{ }

		
		/// <summary>
		/// IsPhysicalDevice
		/// </summary>
		/// <param name="device">Aktuelles Gerät</param>
		/// <returns></returns>
		public override bool IsPhysicalDevice(ScanInformationVar device)
		{
			return true;
		}


		/// <summary>
		/// Gerätefamilienname zurückgeben.
		/// </summary>
		/// <param name="device">Aktuelles Gerät</param>
		/// <returns>Returns device family name</returns>
		public override string GetProductFamilyName(ScanInformationVar device)
		{
			return "CTED-MP";
		}

		/// <summary>
		/// Returns true wenn das Gerät für die Änderung der IP Adresse neu gestartet werden muss.
		/// </summary>
		/// <param name="device">Aktuelles Gerät</param>
		/// <returns></returns>
		public override bool NeedsToRebootAfterIPAddressSetting(ScanInformationVar device)
		{
			return true;
		}

		/// <summary>
		/// Gibt zurück, ob die IP-Adresse eines Gerätes konfiguriert werden kann
		/// </summary>
		/// <param name="wayInfo">Geräteinformationen</param>
		/// <returns>Ob die IP Konfiguration für dieses Gerät überhaupt möglich ist</returns>
		public override int IPAddressConfigPossibility(ScanInformationVar wayInfo)
		{
			return base.IPAddressConfigPossibility(wayInfo) | (int)IPConfigurationFeatures.RequiresRebootAfterChange;
		}

		/// <summary>
		/// Überprüft ob für das übergebene Device das Setzen der IP-Adresse möglich ist.
		/// </summary>
		/// <param name="device">Geräteinformationen</param>
		/// <returns></returns>
		public override bool IsIPAddressSettingPossible(ScanInformationVar device)
		{
			return true;
		}

		/// <summary>
		/// Gibt die Geräte Beschreibung zurück
		/// </summary>
		/// <param name="device">Aktuelles Gerät</param>
		/// <returns></returns>
		public override string GetDescription(ScanInformationVar device)
		{
			var productInformations = GetProductInformations(device);
			// Falls back to a fixed placeholder text when no product information is available.
			return productInformations == null || productInformations.Count == 0 ? "NO GROUP DESCRIPTION DEFINED" : productInformations[0].Description;
		}

		/// <summary>
		/// Gibt die Order-Code zurück
		/// </summary>
		/// <param name="device">Aktuelles Gerät</param>
		/// <returns></returns>
		public override string GetNOC(ScanInformationVar device)
		{
			var productInformations = GetProductInformations(null);
			// An order code is returned only when exactly one product is known. With the six
			// variants listed here, this returns empty.
			return productInformations != null && productInformations.Count == 1 ? productInformations[0].OrderCode : String.Empty;
		}

		/// <summary>
		/// Gerätetypen zurückgeben. 
		/// </summary>
		/// <returns>Gerätetypen</returns>
		public override string GetDeviceTypeName(uint appTypeId)
		{
		    foreach (var info in GetProductInformations(null))
		    {
                // Comparison is numeric, so leading zeros do not matter. Convert.ToUInt32 throws
                // if _partNumber is not numeric, but returns 0 for null, which matches no entry
                // here.
                if (Convert.ToUInt32(info.PartNumber) == Convert.ToUInt32(_partNumber))
                    return info.OrderCode;
		    }

		    return HardwareTypeName;
		}

		/// <summary>
		/// Anzeigen im SelectedTreeView
		/// </summary>
		/// <param name="appTypeId">Device TypeId</param>
		/// <returns>DeviceType</returns>
		public override string GetDeviceTypeDisplayName(uint appTypeId)
		{
			// The VABX code found in the kernel string takes precedence over the order code looked
			// up by part number.
			return !string.IsNullOrWhiteSpace(_noc) ? _noc : GetDeviceTypeName(appTypeId);
		}

		public override string GetAppVersion(WAYInfoV7 wayInfo)
		{
			if (wayInfo == null || wayInfo.Driver == null)
				return _fwVersion;
			var words = GetDriverWords(wayInfo);
			return words.Length >= 4 ? words[1] : _fwVersion;
		}

		private static string[] GetDriverWords(WAYInfoV7 wayInfo)
		{
			return wayInfo.Driver.Replace('\r', ' ').Replace('\n', ' ').Split(' ');
		}


		/// <summary>
		/// Konvertiert die Klasse in einen String
		/// </summary>
		/// <returns>Der konvertierte String</returns>
		public override string ToString()
		{
			var productInformations = GetProductInformations(null);
			return productInformations == null || productInformations.Count == 0 ? "NO PRODUCT GROUP DEFINED" : productInformations[0].ProductGroup;
		}

		/// <summary>
		/// Propertie die gesetzt wird wenn das Benutzer über einen Internet zugriff auf die Webseiten von Zallevia verfügt um
		/// eventuell verfürgbare Firmwares herunterzuladen.
		/// </summary>
		public override bool SupportsInternetUpdate
		{
			get { return true; }
		}

		/// <summary>
		/// Gibt an welcher Zweig zum Bohren der Historie verwendet werden soll
		/// </summary>
		/// <returns></returns>
		public override string GetApplication()
		{
			return "Profinet";
		}

        /// <summary>
        /// Bestimmt, ob es für dieses Produkt möglich ist eine Firmware herunterzuladen
        /// </summary>
        /// <param name="device">Geräteinformation für das Device.</param>
        /// <returns>True, falls ein Firmware-Download möglich ist; andernfalls false.</returns>
        public override bool IsFirmwareDownloadPossible(ScanInformationVar device)
		{
			// Firmware download is never offered for this device, although a file extension and
			// internet update are declared.
			return false;
		}

		public override bool IsDevice(WAYInfoV7 device)
		{
		    // Throws if Driver or Kernel is null. Neither is checked here.
		    var source = device.Driver.Replace('\r', ' ').Replace('\n', ' ');
		    var words = source.Split(' ');
		    var kernel = device.Kernel.Replace('\r', ' ').Replace('\n', ' ');
		    var nocs = kernel.Split(' ');
		    // A driver string with fewer than four words is rejected. Longer strings continue and
		    // words[1] and words[3] are read below.
		    if (words.Length == 0 || words.Length != 4)
		    {
                if(words.Length < 4 || string.IsNullOrEmpty(source))
		            return false;
		    }

		    // Only the first word is tested, case-insensitively, for "CTED".
		    if (words[0].ToUpper(CultureInfo.InvariantCulture).IndexOf("CTED", StringComparison.InvariantCulture) == -1)
		        return false;

		    _noc = null;
		    foreach (var noc in nocs)
		    {
		        // The last kernel word starting with "VABX" wins. StartsWith here uses the current
		        // culture.
		        if (noc.StartsWith("VABX"))
		        {
		            _noc = noc;
		        }
		    }
            // _noc is cleared above, so only a VABX code of this device lets it pass this check.
            if(string.IsNullOrWhiteSpace(_noc)) return false;

            _fwVersion = words[1];
		    var start = words[3].IndexOf('(');
		    var end = words[3].IndexOf(')');
		    // Only a "(...)" that is present and in order is taken as the part number. With both
		    // brackets missing, IndexOf returns -1 twice and nothing is set.
		    if (start < end)
		    {
		        _partNumber = words[3].Substring(start + 1, end - start - 1);
		    }

		    return true;
		}

        public override string GetPartNumber(ScanInformationVar device)
        {
            var wayDevice = device as WAYInformationVar;
            if (wayDevice == null || wayDevice.WayInfo == null || wayDevice.WayInfo.Driver == null)
                return _partNumber;
            var words = GetDriverWords(wayDevice.WayInfo);
            if (words.Length < 4)
                return _partNumber;
            var start = words[3].IndexOf('(');
            var end = words[3].IndexOf(')');
            return start < end ? words[3].Substring(start + 1, end - start - 1) : null;
        }

        public override bool SupportsENGPoverENGT(ScanInformationVar device)
        {
            // Assumes device is a WAYInformationVar. Any other type throws InvalidCastException.
            return ((WAYInformationVar) device).WayInfo.Driver.ToUpper(CultureInfo.InvariantCulture).Contains("[ENGT]");
        }

        public override List<string> GetFirmwareFileExtensions(ScanInformationVar device)
        {
            return new List<string> { "ffwp" };
        }
	}
}
