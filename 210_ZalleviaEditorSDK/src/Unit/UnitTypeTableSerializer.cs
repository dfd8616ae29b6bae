namespace Zallevia.EditorSDK.Unit
{
	/// <summary>
	/// Serializer of unit type tables through the generated reader and writer of this folder.
	/// </summary>
	public class UnitTypeTableSerializer : System.Xml.Serialization.XmlSerializer
	{
		protected override System.Xml.Serialization.XmlSerializationReader CreateReader()
		{
			return new XmlSerializationReaderUnitTypeTable();
		}

		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter()
		{
			return new XmlSerializationWriterUnitTypeTable();
		}

		public override bool CanDeserialize(System.Xml.XmlReader xmlReader)
		{
			return true;
		}

		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer)
		{
			((XmlSerializationWriterUnitTypeTable)writer).Write6_UnitTypeTable(objectToSerialize);
		}

		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader)
		{
			return ((XmlSerializationReaderUnitTypeTable)reader).Read7_UnitTypeTable();
		}
	}
}
