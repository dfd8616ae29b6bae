using System.Xml.Serialization;

namespace Zallevia.Firmware.Adapter.IOLFW {
    // Types of the iolfw metadata schema that IOLinkFWData refers to, with the members the reader uses.

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.io-link.com/iolfw/2016")]
    public class DocumentInfoT {

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string version { get; set; }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="date")]
        public System.DateTime releaseDate { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.io-link.com/iolfw/2016")]
    public class DescriptionT {

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string lang { get; set; }

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string description { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.io-link.com/iolfw/2016")]
    public class ResourceT {

        [XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string fileName { get; set; }
    }
}
