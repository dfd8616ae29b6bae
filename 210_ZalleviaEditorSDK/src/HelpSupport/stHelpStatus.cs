namespace Zallevia.EditorSDK.HelpSupport
{
	using System.Xml.Serialization;

	/// <summary>
	/// Represents the help status enum values.
	/// </summary>
	[XmlTypeAttribute(Namespace = "http://Zallevia.TORNETOR.PlugInBase.HelpSupport")]
	public enum stHelpStatus {
		/// <summary>
		/// Names are serialized XML values; keep them stable.
		/// </summary>
		New,
		HelpOK,
		Tested,
		Deleted,
		DeletedOK,
	}
}
