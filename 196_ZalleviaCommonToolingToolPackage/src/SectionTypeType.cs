/*
 * Lists the kinds of section a tool package can contain, with each member's XML text set
 * explicitly for XmlSerializer.
 */
using Zallevia.Common.Commandline;
using System.Xml.Serialization;

namespace Zallevia.Common.Tooling.ToolPackager
{
    #region SectionTypeTypes
    public enum SectionTypeType
    {
        [XmlEnum(Name = "MSI")]
        MSI,
        [XmlEnum(Name = "EXE")]
        EXE,
        [XmlEnum(Name = "XCopy")]
        XCopy,
        [XmlEnum(Name = "Zip")]
        Zip,
        [XmlEnum(Name = "Script")]
        Script,
        [XmlEnum(Name = "Text")]
        Text,
        [XmlEnum(Name = "CleanXCopy")]
        CleanXCopy,
        /// <summary>
        /// With no XmlEnum attribute, XmlSerializer reads and writes this member by its own name,
        /// "Setup".
        /// </summary>
        Setup
    }
    #endregion
}
