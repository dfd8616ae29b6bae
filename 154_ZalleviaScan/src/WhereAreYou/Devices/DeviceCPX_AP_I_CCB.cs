using Zallevia.Scan.Protocol.WAY;
using System;
using System.Collections.Generic;

namespace Zallevia.Scan.WhereAreYou.Devices
{
	/// <summary>
	/// CPX-AP-I CC-Link interface. It has a single product variant and is recognised by its driver
	/// string.
	/// </summary>
	public class DeviceCPX_AP_I_CCB :
		DeviceCPX_AP_I_Base
	{
		/// <summary>
		/// Geräte-ID
		/// </summary>
		private static readonly Guid ID = new Guid("{4A6918AD-8142-49EC-8553-44DDA3C4E258}");

		/// <summary>
		/// Beschreibung
		/// </summary>
		private const string HARDWARE_TYPE_NAME = "CPX-AP-I-CCB";

		/// <summary>
		/// Hardware-ID
		/// </summary>
		private const string HARDWARE_TYPE_ID = "41";

		/// <summary>
		/// Produktgruppe
		/// </summary>
		private const string ProductGroup = "CPX-AP-I-CCB";

		/// <summary>
		/// Produktgruppe Beschreibung
		/// </summary>
		private const string ProductGroupDescription = "CPX-AP-I CC-Link interface";

		/// <summary>
		/// Geräte
		/// </summary>
		private enum Device
		{
			/// <summary>
			/// CPX-AP-I-CCB-M12
			/// </summary>
			CPX_AP_I_CCB_M12 = 1
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceCPX_AP_I_CCB" /> class.
		/// </summary>
		/// <param name="scanHandler"></param>
		/// <param name="commandManager"></param>
		/// <returns></returns>
		public DeviceCPX_AP_I_CCB(IScanHandler scanHandler, ICommandManager commandManager)
			: base(commandManager,
				   HARDWARE_TYPE_ID,
				   ID,
				   HARDWARE_TYPE_NAME,
				   true,
				   scanHandler,
				   new List<ProductInfo>
					   {
						   new ProductInfo(ID, (int)Device.CPX_AP_I_CCB_M12, "8232030", "CPX-AP-I-CCB-M12", ProductGroup, ProductGroupDescription)
					   })
		{ }

		/// <summary>
		/// Gibt zurück, ob es sich bei der ID um die ID des zu betrachtenden Gerätes handelt
		/// </summary>
		/// <param name="wayInfo">Geräte dessen Idendity bestimmt werden soll</param>
		/// <returns>Gibt true zurück, wenn das Idendity dem Gerätetypen entspricht</returns>
		public override bool IsDevice(WAYInfoV7 wayInfo)
		{
			// A null info or a null driver string means the device is not recognised, and no
			// exception is thrown.
			if (wayInfo?.Driver == null)
			{
				return false;
			}

			// Prüfung für "CPX-AP-I-CCB-",
			// wird auch beim leeren CCB mitgesendet
			if (wayInfo.Driver.IndexOf("CPX-AP-I-CC", StringComparison.InvariantCultureIgnoreCase) != -1 ||
				// Prüfung für "AP-I-CC DEMO",
				// wird auch im Simulator gesendet
				wayInfo.Driver.IndexOf("AP-I-CC", StringComparison.InvariantCultureIgnoreCase) != -1)
			{
				// The second check covers the first as well, since any text containing
				// "CPX-AP-I-CC" also contains "AP-I-CC".
				return true;
			}

			return false;
		}

		/// <summary>
		/// Setzt die spezifische AppVersion
		/// </summary>
		/// <param name="wayInfo">Zu prüfendes Gerät</param>
		/// <returns>Erkannte AppVersion</returns>
		public override string GetAppVersion(WAYInfoV7 wayInfo)
		{
			if (wayInfo?.Driver == null)
			{
				return string.Empty;
			}

            // Line breaks become spaces, so that the string splits into words on one line.
            var source = wayInfo.Driver.Replace('\r', ' ').Replace('\n', ' ');

			// Der CCB schickt zum Beispiel folgenden String:
			// CPX-AP-I-CCB-M12 2.0.0.2 [END4] [END4]
			var words = source.Split(' ');
			// Only the four-word form shown above is parsed. Any other shape returns the whole
			// normalised driver string as the version.
			if (words.Length != 4)
			{
				return source;
			}

			var appVersion = words[1];

			// Falls die Appversion eine [] enthält, muss es geentfernt werden
			int i = appVersion.IndexOf('[');
			if (i != -1) appVersion = appVersion.Substring(0, i);

			return appVersion;
		}
	}
}
