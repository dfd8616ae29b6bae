/*
 * The controller's CST element, holding only a MasterID string attribute, which is left out when
 * null.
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
    public class CSTExportData
    {
        [XmlAttribute(AttributeName = "MasterID")]
        public string MasterIDAttr { get; set; }
    }
}
