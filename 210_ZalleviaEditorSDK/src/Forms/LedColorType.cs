namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Represents the possible led colors.
	/// </summary>
	[System.Serializable()]
	public enum LedColorType : byte
	{
		/// <summary>
		/// The red led.
		/// </summary>
		Red,
		/// <summary>
		/// The green led.
		/// </summary>
		Green,
		/// <summary>
		/// The yellow led.
		/// </summary>
		Yellow,
		/// <summary>
		/// The gray led.
		/// </summary>
		Gray,
		/// <summary>
		/// The orange led.
		/// </summary>
		Orange,
		/// <summary>
		/// The zallevia blue led.
		/// </summary>
		ZalleviaBlue,
		/// <summary>
		/// The green led, under the name the drive plug-ins' state lists use.
		/// </summary>
		// the amber LED of the I/O-Link pages
		Amber = Orange,
		ledGreen = Green,
		/// <summary>
		/// The yellow led, under the name the drive plug-ins' state lists use.
		/// </summary>
		ledYellow = Yellow,
		/// <summary>
		/// The bright (green) led of a state that is reached.
		/// </summary>
		Bright = Green,
		/// <summary>
		/// The dark (yellow) led of a state that holds the drive.
		/// </summary>
		Dark = Yellow,
		// the capitals the CMAX uses
		GREEN = Green,
		YELLOW = Yellow,
		// the names the CMMP-AS's safety pages use: an LED that is off (or of an unknown state) is gray
		ledColorOff = Gray,
		Off = Gray,
		Aus = Gray,
		Undefined = Gray,
		DISABLED = Gray,
		InvisibleAndOn = Gray,
		ledColorGreen = Green,
		Gruen = Green,
		SuccessAndOn = Green,
		ledColorYellow = Yellow,
		Gelb = Yellow,
		LT_YELLOW = Yellow,
		ledColorRed = Red,
		Rote = Red,
		ErrorAndOn = Red,
		ledColorOrange = Orange,
		WarningAndOn = Orange
	}
}
