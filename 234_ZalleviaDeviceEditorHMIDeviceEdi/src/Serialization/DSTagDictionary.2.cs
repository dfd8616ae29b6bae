/*
 * XML shape of a tag dictionary under the root tag_dictionary. The locator string is wrapped in a
 * nested tag_locator element, and the data model is not serialized here; only the hasDataModel
 * flag is written.
 */
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorHMI.DeviceEditor.Serialization
{
    [XmlRoot("tag_dictionary", IsNullable = false)]
    public class DSTagDictionary
    {
        [XmlElement(ElementName = "name")] 
        public string Name { get; set; }
        [XmlElement(ElementName = "protocol")]
        public string Protocol { get; set; }
        [XmlElement(ElementName = "tag_importer_version")]
        public string TagImporterVersion { get; set; }
        [XmlElement(ElementName = "importfile")]
        public string ImportFile { get; set; }
        [XmlIgnore]
        public string TagLocator
        {
            // With no wrapper present, the locator reads as string.Empty.
            get { return _tagLocator == null ? string.Empty : _tagLocator.Locator; }
            set
            {
                // Assigning the current value does nothing. For example, with no wrapper,
                // assigning string.Empty returns early and creates none, while assigning null
                // creates a wrapper holding null.
                if (TagLocator == value) return;
                _tagLocator = new _TagLocator { Locator = value };
            }
        }
        [XmlElement(ElementName = "tag_locator")]
        public _TagLocator _tagLocator { get; set; }

        [XmlElement(ElementName = "hasDataModel")]
        public bool HasDataModel { get; set; }
        private DSDataModel _dataModel;
        [XmlIgnore]
        public DSDataModel DataModel
        {
            get { return _dataModel; }
            // HasDataModel tracks each assignment; setting HasDataModel directly, for instance
            // during deserialization, does not load DataModel.
            set { _dataModel = value; HasDataModel = _dataModel != null; }
        }

        public class _TagLocator
        {
            [XmlElement(ElementName = "locator")]
            public string Locator { get; set; }
        }
    }
}
