// ReSharper disable InconsistentNaming
using System.Xml.Serialization;

namespace Zallevia.Common.Tooling.ToolPackager
{
    /// <summary>
    /// Kinds of package section. Each XmlEnum attribute fixes the exact text written and read in
    /// XML, so renaming a member does not change serialized files.
    /// </summary>
    public enum SectionType
    {
        [XmlEnum("MSI")]MSI,
        [XmlEnum("EXE")]EXE,
        [XmlEnum("XCopy")]XCopy,
        [XmlEnum("Zip")]Zip,
        [XmlEnum("Script")]Script,
        [XmlEnum("Text")]Text,
        [XmlEnum("CleanXCopy")]CleanXCopy,
        [XmlEnum("Setup")] Setup,
        [XmlEnum("Checker")] Checker,
    }
}
