namespace Zallevia.Common.HelpSupport.Help {
    
    
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.HelpSupport.Help")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://Zallevia.Common.HelpSupport.Help", IsNullable=true)]
    public class PROJECT_HELP {
        
        [global::System.Xml.Serialization.XmlElementAttribute("HELP")]
        public ctHELP[] HELP;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string MainHelpFile;
    }
    
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.HelpSupport.Help")]
    public class ctHELP {
        
        [global::System.Xml.Serialization.XmlElementAttribute("CONTROL")]
        public ctHELPCONTROL[] CONTROL;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ControlContainer;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string HelpFile;
    }
    
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.HelpSupport.Help")]
    public class ctHELPCONTROL {
        
        [global::System.Xml.Serialization.XmlElementAttribute("DynamicHelpEvent")]
        public ctHELPCONTROLDynamicHelpEvent[] DynamicHelpEvent;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string ControlName;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public stTypeOfHelp TypeOfHelp;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string AddOnInfo;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public stHelpNavigator HelpNavigator;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HelpNavigatorSpecified;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string Bookmark;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public stHelpStatus Status;
    }
    
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.HelpSupport.Help")]
    public enum stTypeOfHelp {
        
        Static,
        
        Dynamic,
        
        [global::System.Xml.Serialization.XmlEnumAttribute("Static|Dynamic")]
        StaticDynamic,
        
        OnClick,
    }
    
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.HelpSupport.Help")]
    public enum stHelpNavigator {
        
        Topic,
        
        AssociateIndex,
        
        Find,
        
        ForwardBackwardMenu,
        
        OtherMenu,
        
        TableOfContentsMenu,
        
        NoNavigator,
    }
    
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.HelpSupport.Help")]
    public enum stHelpStatus {
        
        New,
        
        HelpOK,
        
        Tested,
        
        Deleted,
        
        DeletedOK,
    }
    
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.HelpSupport.Help")]
    public class ctHELPCONTROLDynamicHelpEvent {
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public stHelpEvent Event;
    }
    
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.Common.HelpSupport.Help")]
    public enum stHelpEvent {
        
        GotFocus,
        
        Activated,
        
        MouseEnterLeave,
        
        MouseDown,
        
        MouseUp,
        
        MouseHover,
        
        AfterSelect,
    }
    
    public class PROJECT_HELPSerializer : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderPROJECT_HELP();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterPROJECT_HELP();
        }
        
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"PROJECT_HELP", @"http://Zallevia.Common.HelpSupport.Help");
        }
        
        protected override void Serialize(System.Object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterPROJECT_HELP)(writer)).Write10_PROJECT_HELP(objectToSerialize);
        }
        
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderPROJECT_HELP)(reader)).Read11_PROJECT_HELP();
        }
    }
}
