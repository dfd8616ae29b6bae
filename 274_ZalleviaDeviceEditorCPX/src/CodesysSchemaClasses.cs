namespace Zallevia.DeviceEditorCPX {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="BitfielddefTypeComponentOfflineaccess")]
    public enum BitfielddefTypeComponentOfflineaccess {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="none")]
        None,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="read")]
        Read,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="write")]
        Write,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="readwrite")]
        Readwrite,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="BitfielddefTypeComponentOnlineaccess")]
    public enum BitfielddefTypeComponentOnlineaccess {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="none")]
        None,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="read")]
        Read,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="write")]
        Write,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="readwrite")]
        Readwrite,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="ConnectorTypeRole")]
    public enum ConnectorTypeRole {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="parent")]
        Parent,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="child")]
        Child,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="FBInstanceTypeCyclicCallWhentocall")]
    public enum FBInstanceTypeCyclicCallWhentocall {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="beforeReadInputs")]
        BeforeReadInputs,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="afterReadInputs")]
        AfterReadInputs,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="beforeWriteOutputs")]
        BeforeWriteOutputs,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="afterWriteOutputs")]
        AfterWriteOutputs,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="FBInstanceTypeLocation")]
    public enum FBInstanceTypeLocation {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="gvl")]
        Gvl,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="input")]
        Input,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="output")]
        Output,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="retain")]
        Retain,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.3s-software.com/schemas/DeviceDescription-1.0.xsd", TypeName="FileTypeFileref")]
    public enum FileTypeFileref {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(Name="local")]
        Local,
    }
}
