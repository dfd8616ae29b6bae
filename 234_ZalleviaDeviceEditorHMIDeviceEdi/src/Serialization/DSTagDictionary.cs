/*
 * Maps a tag dictionary to the XML root tag_dictionary. The tag locator is stored through a nested
 * wrapper, giving tag_locator a locator child, while the ignored TagLocator property exposes it as
 * a flat string. The data model is not serialized; only the hasDataModel flag records whether one
 * was assigned.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Zallevia.DeviceEditorHMI.DeviceEditor.Serialization
{
    [XmlRoot("tag_dictionary", IsNullable = false)]
    public class DSTagDictionary
    {
        private DSDataModel _dataModel = null;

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
            get
            {
                if (_tagLocator == null)
                    return string.Empty;
                return _tagLocator.Locator;
            }
            set
            {
                // Assigning the current value, including an empty string while no wrapper exists,
                // leaves the wrapper unchanged.
                if (TagLocator == value)
                    return;
                _tagLocator = new _TagLocator { Locator = value };
            }
        }

        [XmlElement(ElementName = "tag_locator")]
        public _TagLocator _tagLocator { get; set; }

        [XmlElement(ElementName = "hasDataModel")]
        public bool HasDataModel { get; set; }

        [XmlIgnore]
        public DSDataModel DataModel
        {
            get => _dataModel;
            set
            {
                _dataModel = value;
                // Deserialization sets HasDataModel directly, so it can be true while DataModel
                // stays null.
                HasDataModel = _dataModel != null;
            }
        }

        public class _TagLocator
        {
            [XmlElement(ElementName = "locator")]
            public String Locator { get; set; }
        }
    }
}
