/*
 * Names eight help events; with no XmlEnum attribute, XmlSerializer writes each member's name, so
 * renaming one changes the XML.
 */
namespace Zallevia.EditorSDK.HelpSupport
{
	using System.Xml.Serialization;

	/// <summary>
	/// Represents possible help events.
	/// </summary>
	[XmlTypeAttribute(Namespace="http://Zallevia.TORNETOR.PlugInBase.HelpSupport")]
	public enum stHelpEvent
	{
		GotFocus,
		Activated,
		MouseEnterLeave,
		MouseDown,
		MouseUp,
		MouseHover,
		AfterSelect,
		Enter
	}
}
