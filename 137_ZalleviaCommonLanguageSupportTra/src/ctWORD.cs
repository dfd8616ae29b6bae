using System.Xml.Serialization; 

namespace Zallevia.Common.LanguageSupport.TranslationTable
{
/// <remarks/> 
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.LanguageSupport.TranslationTable")]
public class ctWORD {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("TRANSLATION")]
    public ctWORDTRANSLATION[] TRANSLATION;  
    
    /// <remarks/> 
    [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
    public string ID; 
}
}
