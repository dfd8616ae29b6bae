/*
 * Plugs custom reader and writer classes for the TCIObjects type into the XmlSerializer framework.
 * XmlSerializer obtains a reader or writer from CreateReader or CreateWriter, then the protected
 * Serialize or Deserialize override casts it to the CIObjects class and calls Write24_CIObjects or
 * Read24_CIObjects. XmlSerializerContractCIObjects exposes the same pairing through
 * XmlSerializerImplementation, mapping one type key to those method names and to a typed
 * serializer. CIObjectsSerializer repeats the pairing but skips the root element check.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using Microsoft.Win32;
namespace Zallevia.TORNETOR.PlugInBase.Communication.CIObjects {
    /// <remarks/>
    public abstract class XmlSerializerCIObjects : System.Xml.Serialization.XmlSerializer {
        
        /// <summary>
        /// Each call returns a new reader, so no reading state carries over from one call to the
        /// next.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderCIObjects();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterCIObjects();
        }
    }
    
    /// <remarks/>
    public sealed class TCIObjectsAutoGenSerializer : XmlSerializerCIObjects {
        
        /// <summary>
        /// IsStartElement first moves past whitespace and comments, then accepts only a start
        /// element named CIObjects in this namespace; any other root makes the framework refuse the
        /// input.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return xmlReader.IsStartElement(@"CIObjects", @"http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects");
        }
        
        /// <summary>
        /// The cast holds only for a writer built by CreateWriter; any other writer type throws
        /// InvalidCastException.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterCIObjects)(writer)).Write24_CIObjects(objectToSerialize);
        }
        
        /// <summary>
        /// The cast holds only for a reader built by CreateReader; the element check happens in
        /// CanDeserialize, not here.
        /// </summary>
        protected override System.Object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderCIObjects)(reader)).Read24_CIObjects();
        }
    }
    
    /// <remarks/>
    public class XmlSerializerContractCIObjects : XmlSerializerImplementation {
        
        /// <summary>
        /// Stays null until ReadMethods is first read; the writeMethods and typedSerializers fields
        /// below follow the same pattern for their properties.
        /// </summary>
        private System.Collections.Hashtable readMethods = null;
        
        private System.Collections.Hashtable writeMethods = null;
        
        private System.Collections.Hashtable typedSerializers = null;
        
        public override System.Xml.Serialization.XmlSerializationReader Reader {
            get {
                return new XmlSerializationReaderCIObjects();
            }
        }
        
        public override System.Xml.Serialization.XmlSerializationWriter Writer {
            get {
                return new XmlSerializationWriterCIObjects();
            }
        }
        
        public override System.Collections.Hashtable ReadMethods {
            get {
                // The table is filled in a local and only then stored, so the field never holds a
                // partly built table; the inner check keeps any table already stored by another
                // call.
                if ((this.readMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // The key joins the full type name, the namespace and the root element name
                    // with further fields; the value is the name of the reader method to call.
                    _tmp[@"Zallevia.TORNETOR.PlugInBase.Communication.CIObjects.TCIObjects:http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects:CIObjects:True:"] = @"Read24_CIObjects";
                    if ((readMethods == null)) {
                        readMethods = _tmp;
                    }
                }
                return this.readMethods;
            }
        }
        
        public override System.Collections.Hashtable WriteMethods {
            get {
                if ((this.writeMethods == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Same key as ReadMethods, so a lookup by type finds the matching writer
                    // method.
                    _tmp[@"Zallevia.TORNETOR.PlugInBase.Communication.CIObjects.TCIObjects:http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects:CIObjects:True:"] = @"Write24_CIObjects";
                    if ((writeMethods == null)) {
                        writeMethods = _tmp;
                    }
                }
                return this.writeMethods;
            }
        }
        
        public override System.Collections.Hashtable TypedSerializers {
            get {
                if ((this.typedSerializers == null)) {
                    System.Collections.Hashtable _tmp = new System.Collections.Hashtable();
                    // Add would throw on a repeated key, but the table is new and gets exactly one
                    // entry.
                    _tmp.Add(@"Zallevia.TORNETOR.PlugInBase.Communication.CIObjects.TCIObjects:http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects:CIObjects:True:", new TCIObjectsAutoGenSerializer());
                    if ((typedSerializers == null)) {
                        typedSerializers = _tmp;
                    }
                }
                return this.typedSerializers;
            }
        }
        
        /// <summary>
        /// Compares exact types, so a class derived from TCIObjects returns false.
        /// </summary>
        public override System.Boolean CanSerialize(System.Type type) {
            if ((type == typeof(Zallevia.TORNETOR.PlugInBase.Communication.CIObjects.TCIObjects))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Builds a fresh serializer on each call rather than reusing the one in TypedSerializers.
        /// </summary>
        public override System.Xml.Serialization.XmlSerializer GetSerializer(System.Type type) {
            if ((type == typeof(Zallevia.TORNETOR.PlugInBase.Communication.CIObjects.TCIObjects))) {
                return new TCIObjectsAutoGenSerializer();
            }
            // Null for every type except TCIObjects, matching CanSerialize.
            return null;
        }
    }

/// <remarks/>
    public class CIObjectsSerializer : System.Xml.Serialization.XmlSerializer {
        
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderCIObjects();
        }
        
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterCIObjects();
        }
        
        /// <summary>
        /// Returns true for any input, so Read24_CIObjects runs even when the root element is not
        /// CIObjects.
        /// </summary>
        public override System.Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
            return true;
        }
        
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterCIObjects)(writer)).Write24_CIObjects(objectToSerialize);
        }
        
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderCIObjects)(reader)).Read24_CIObjects();
        }
    }
    }
