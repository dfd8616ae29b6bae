namespace Zallevia.Common.HelpSupport.Help {
    
    /// <summary>
    /// Reader half of PROJECT_HELPSerializer:
    /// reads the PROJECT_HELP document through the framework serializer for the same attributed types.
    /// </summary>
    public class XmlSerializationReaderPROJECT_HELP : System.Xml.Serialization.XmlSerializationReader {
        
        public object Read11_PROJECT_HELP() {
            return new System.Xml.Serialization.XmlSerializer(typeof(PROJECT_HELP)).Deserialize(Reader);
        }
        
        protected override void InitCallbacks() {
        }
        
        protected override void InitIDs() {
        }
    }
}
