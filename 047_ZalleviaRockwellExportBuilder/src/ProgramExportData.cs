/*
 * Models a Program element: name, test-edits, main routine and disabled attributes, followed by
 * Tags and Routines wrappers, each holding one element per list entry.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Zallevia.Rockwell.Export.Builder
{
    using Zallevia.Plugin.Contract.Annotations;
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable]
    [IgnoreType]
    public class ProgramExportData
    {
        [XmlAttribute(AttributeName = "Name")]
        public string NameAttr { get; set; }

        [XmlAttribute(AttributeName = "TestEdits")]
        public string TestEditsAttr { get; set; }

        [XmlAttribute(AttributeName = "MainRoutineName")]
        public string MainRoutineNameAttr { get; set; }

        [XmlAttribute(AttributeName = "Disabled")]
        public string DisabledAttr { get; set; }

        /// <summary>
        /// XmlIgnore means this value is neither written to nor read from the file, so it lives
        /// only in memory.
        /// </summary>
        [XmlIgnore]
        public string UseAsFolderAttr { get; set; }
        /// <summary>
        /// Each tag is written as a Tag element inside a single Tags wrapper under Program.
        /// </summary>
        [XmlArray(ElementName = "Tags")]
        [XmlArrayItem(ElementName = "Tag")]
        public List<TagExportData> TagsExportDataXml { get; set; }
        /// <summary>
        /// A null routine list drops the Routines wrapper, and an empty one writes it empty.
        /// </summary>
        [XmlArray(ElementName = "Routines")]
        [XmlArrayItem(ElementName = "Routine")]
        public List<RoutineExportData> RoutinesExportDataXml { get; set; }
    }
}
