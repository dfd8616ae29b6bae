/*
 * Maps the PNU object XML file onto classes: a root element holding repeated FirmwareDefinitions
 * elements, each one a parameter definition list with a DeviceFirmwareVersion attribute.
 */
using Zallevia.Common.Parameter;
using System.Xml.Serialization;

namespace Zallevia.TORNETOR.PlugInBase.Communication.PNUObjects
{
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.TORNETOR.PlugInBase.Communication.Definitions.PNUObjects")]
	[System.Xml.Serialization.XmlRootAttribute("PNUObjects", Namespace="http://Zallevia.TORNETOR.PlugInBase.Communication.Definitions.PNUObjects", IsNullable=false)]
	 
	public  class TPNUObjects 
	{
		/// <summary>
		/// PNUCommunicationObjects checks each entry and converts it into one section; it rejects
		/// the file when this array is absent or empty.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("FirmwareDefinitions")]
		public ctFirmwareDefinitions[] FirmwareDefinitions = null;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Description = null;
	}

	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.TORNETOR.PlugInBase.Communication.Definitions.PNUObjects")]
	public  class ctFirmwareDefinitions : ctParameterDefList
	{
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string DeviceFirmwareVersion = null;
	}
}
