using System;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [Serializable()]
    [XmlType(Namespace = "http://www.io-link.com/IODD/2009/11", TypeName = "CharacterEncodingT")]
    [XmlRootAttribute("CharacterEncodingT", Namespace = "http://www.io-link.com/IODD/2009/11", IsNullable = false)]
    public enum CharacterEncodingT {
        [XmlEnumAttribute("UTF-8")]
        UTF8,

        [XmlEnumAttribute("US-ASCII")]
        USASCII,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [Serializable()]
    [XmlType(AnonymousType = true, Namespace = "http://www.io-link.com/IODD/2009/11", TypeName = "EventTMode")]
    public enum EventTMode {
        [XmlEnumAttribute("SingleShot")]
        SingleShot,

        [XmlEnumAttribute("AppearDisappear")]
        AppearDisappear,
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [Serializable()]
    [XmlType(Namespace = "http://www.io-link.com/IODD/2009/11", TypeName = "AccessRightsT")]
    [XmlRootAttribute("AccessRightsT", Namespace = "http://www.io-link.com/IODD/2009/11", IsNullable = false)]
    public enum AccessRightsT {
        [XmlEnumAttribute("ro")]
        ro,

        [XmlEnumAttribute("rw")]
        rw,

        [XmlEnumAttribute("wo")]
        wo,
    }
}
