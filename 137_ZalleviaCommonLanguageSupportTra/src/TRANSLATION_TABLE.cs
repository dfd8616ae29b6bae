using System.Xml.Serialization; 

namespace Zallevia.Common.LanguageSupport.TranslationTable
{
/// <remarks/> 
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.LanguageSupport.TranslationTable")]
[System.Xml.Serialization.XmlRootAttribute("TRANSLATION_TABLE", Namespace="http://Zallevia.Common.LanguageSupport.TranslationTable", IsNullable=true)]
public class TRANSLATION_TABLE {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("WORD")]
    public ctWORD[] WORD;  
    
    /// <remarks/> 
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Version; 
}
}
