namespace Zallevia.EditorSDK.HelpSupport
{
	using System.Xml.Serialization;

	/// <summary>
	/// Represents the help navigator types.
	/// </summary>
	[XmlTypeAttribute(Namespace = "http://Zallevia.TORNETOR.PlugInBase.HelpSupport")]
	public enum stHelpNavigator {
		/// <summary>
		/// Name is the serialized XML value and must not change.
		/// </summary>
		Topic,
		Button,
	}
}
