/*
 * One Element child of an array member, written with Index and Value attributes, such as Index [0]
 * and Value 16#01; null values are left out.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Zallevia.Rockwell.Export.Builder
{
    using Zallevia.Plugin.Contract.Annotations;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [IgnoreType]
    public class ArrayMemberElementExportData
    {
        [XmlAttribute(AttributeName = "Index")]
        public string IndexAttr { get; set; }

        [XmlAttribute(AttributeName = "Value")]
        public string ValueAttr { get; set; }
    }
}
