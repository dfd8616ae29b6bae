/*
 * Writes comment and description text as CDATA. CDataContentBase stores the text in Content, which
 * the serializer skips, and exposes it as CDataContent. The getter wraps Content in a new CDATA
 * node on every write, and the setter reads the text back on load. CommentsExportData adds the
 * Operand attribute.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Zallevia.Rockwell.Export.Builder
{
    using Zallevia.Plugin.Contract.Annotations;
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable]
    [IgnoreType]
    public class CommentsExportData : CDataContentBase
    {
        [XmlAttribute(AttributeName = "Operand")]
        public string OperandAttr { get; set; }
    }

    [Serializable]
    [IgnoreType]
    public class CDataContentBase
    {
        [XmlText]
        public XmlNode[] CDataContent
        {
            get
            {
                var dummy = new XmlDocument();
                return new XmlNode[] { dummy.CreateCDataSection(Content) };
            }
        
            set
            {
                if (value == null)
                {
                    Content = null;
                    return;
                }
        
                // Loading accepts exactly one node, whose Value becomes Content; null clears
                // Content, and an array of any other length throws InvalidOperationException.
                if (value.Length != 1)
                    throw new InvalidOperationException(String.Format("Invalid array length {0}", value.Length));
        
                Content = value[0].Value;
            }
        }
        
        
        [XmlIgnore]
        public string Content { get; set; }
    }
}
