/*
 * Builds XmlAttributeOverrides that give three IODD document classes the root element name and
 * namespace used in their files, so an XmlSerializer constructed with the result can read or write
 * those documents. Each method returns a new overrides object holding a single XmlAttributes entry
 * for one type, with only the XmlRoot set.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas
{
	class Overrides
	{
		/// <summary>
		/// Shared by all three roots; the namespace of a file's root element must equal this string
		/// for the serializer to accept it.
		/// </summary>
		private static readonly string xsdNamespace = "http://www.io-link.com/IODD/2009/11";

		public static System.Xml.Serialization.XmlAttributeOverrides IODDStandardDefinitionsT()
		{
			System.Xml.Serialization.XmlAttributeOverrides overrides = new System.Xml.Serialization.XmlAttributeOverrides();

			System.Xml.Serialization.XmlAttributes attrs1 = new System.Xml.Serialization.XmlAttributes();
			attrs1.XmlRoot = new System.Xml.Serialization.XmlRootAttribute();
			attrs1.XmlRoot.Namespace = xsdNamespace;
			// Sets the root name to the element name used in the file.
			attrs1.XmlRoot.ElementName = "IODDStandardDefinitions";
			// The XmlRoot given here takes the place of the one declared on the class when this
			// overrides object is used.
			overrides.Add(typeof(Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes.IODDStandardDefinitionsT), attrs1);

			return overrides;
		}

		public static System.Xml.Serialization.XmlAttributeOverrides IODDStandardUnitDefinitionsT()
		{
			System.Xml.Serialization.XmlAttributeOverrides overrides = new System.Xml.Serialization.XmlAttributeOverrides();

			System.Xml.Serialization.XmlAttributes attrs1 = new System.Xml.Serialization.XmlAttributes();
			attrs1.XmlRoot = new System.Xml.Serialization.XmlRootAttribute();
			attrs1.XmlRoot.Namespace = xsdNamespace;
			// Same pattern as above, for the unit definitions document.
			attrs1.XmlRoot.ElementName = "IODDStandardUnitDefinitions";
			overrides.Add(typeof(Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes.IODDStandardUnitDefinitionsT), attrs1);

			return overrides;
		}

		public static System.Xml.Serialization.XmlAttributeOverrides ExternalTextDocumentT()
		{
			System.Xml.Serialization.XmlAttributeOverrides overrides = new System.Xml.Serialization.XmlAttributeOverrides();

			System.Xml.Serialization.XmlAttributes attrs1 = new System.Xml.Serialization.XmlAttributes();
			attrs1.XmlRoot = new System.Xml.Serialization.XmlRootAttribute();
			attrs1.XmlRoot.Namespace = xsdNamespace;
			attrs1.XmlRoot.ElementName = "ExternalTextDocument";
			overrides.Add(typeof(Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes.ExternalTextDocumentT), attrs1);

			return overrides;
		}
	}
}
