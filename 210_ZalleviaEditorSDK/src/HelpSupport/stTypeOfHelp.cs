namespace Zallevia.EditorSDK.HelpSupport
{
	using System.Xml.Serialization;

	/// <summary>
	/// Represents the help type enum values.
	/// </summary>
	[XmlTypeAttribute(Namespace = "http://Zallevia.TORNETOR.PlugInBase.HelpSupport")]
	public enum stTypeOfHelp {
		Static,
		Dynamic,
		/// <summary>
		/// Serialized as "Static|Dynamic"; changing the XmlEnum text breaks reading stored data.
		/// </summary>
		[XmlEnum("Static|Dynamic")]
		StaticDynamic,
        OnClick,
	}
}
