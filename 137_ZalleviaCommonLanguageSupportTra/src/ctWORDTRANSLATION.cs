using System.Xml.Serialization; 

namespace Zallevia.Common.LanguageSupport.TranslationTable
{
/// <remarks/> 
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.LanguageSupport.TranslationTable")]
public class ctWORDTRANSLATION {
    
    /// <remarks/> 
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Language; 
    
    /// <remarks/> 
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Content; 
}
}
