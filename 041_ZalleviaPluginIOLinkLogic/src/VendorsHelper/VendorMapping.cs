/*
 * Loads a manufacturer table embedded as an XML resource in this assembly, deserializes it with
 * XmlSerializer into the classes declared here, and exposes a lookup from numeric manufacturer ID
 * to manufacturer names. Everything happens once in the VendorMapping constructor, and any
 * exception during loading is swallowed, which leaves Vendors null. ManIDTable is the root type;
 * Manufacturer and ManufacturerInfo carry the ID and the name that feed the lookup, while the
 * remaining classes only mirror other parts of the file's layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Xml.Serialization;

namespace Zallevia.Plugin.IOLink.Logic.VendorsHelper
{
    public class VendorMapping
    {
        /// <summary>
        /// A lookup rather than a dictionary, so a duplicated ID keeps every name: two Manufacturer
        /// entries with ID 5 make Vendors[5] yield both names, and an unknown ID yields an empty
        /// sequence. It is null if the constructor failed, so callers must check before use.
        /// </summary>
        public ILookup<int, string> Vendors { get; }
 
        public VendorMapping()
        {
            try
            {
                string xmlContent = string.Empty;
                var assembly = GetType().Assembly;
                // The resource name is the assembly's simple name plus the fixed folder and file
                // suffix; if nothing is embedded under that name the stream is null, StreamReader
                // throws, and the catch below leaves Vendors unset.
                string resourceName = assembly.GetName().Name + ".Resources.Vendor_ID_Table.xml";
                using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                using (StreamReader reader = new StreamReader(stream))
                {                    
                    xmlContent = reader.ReadToEnd();
                }
                
                // Step 2: Deserialize the XML string
                XmlSerializer serializer = new XmlSerializer(typeof(ManIDTable));
                using (StringReader stringReader = new StringReader(xmlContent))
                {
                    ManIDTable manIDTable = (ManIDTable)serializer.Deserialize(stringReader);
                    // A Manufacturer element without ManufacturerInfo makes this selector throw,
                    // which also ends in the empty catch with Vendors null.
                    Vendors = manIDTable.Manufacturer.ToLookup(x => x.ID, y => y.ManufacturerInfo.ManufacturerName);
                }                
            }
            catch (Exception)
            {
                
            }
        }
    }
    
    
    /// <summary>
    /// The Timestamp attribute must be in XML dateTime form, or deserialization of an enclosing
    /// DocumentInfo would fail.
    /// </summary>
    [XmlRoot(ElementName = "LastModified")]
    public class LastModified
    {

        [XmlAttribute(AttributeName = "Tool")]
        public string Tool { get; set; }

        [XmlAttribute(AttributeName = "User")]
        public string User { get; set; }

        [XmlAttribute(AttributeName = "Timestamp")]
        public DateTime Timestamp { get; set; }
    }

    /// <summary>
    /// One entry per language; DocumentInfo holds them as a list so several titles in different
    /// languages are all kept.
    /// </summary>
    [XmlRoot(ElementName = "DocumentTitle")]
    public class DocumentTitle
    {

        [XmlAttribute(AttributeName = "lang")]
        public string Lang { get; set; }

        [XmlText]
        public string Text { get; set; }
    }

    /// <summary>
    /// TC and WG are parsed as integers, so non-numeric attribute text would make deserialization
    /// throw.
    /// </summary>
    [XmlRoot(ElementName = "Author")]
    public class Author
    {

        [XmlAttribute(AttributeName = "TC")]
        public int TC { get; set; }

        [XmlAttribute(AttributeName = "TC_Name")]
        public string TCName { get; set; }

        [XmlAttribute(AttributeName = "WG")]
        public int WG { get; set; }

        [XmlAttribute(AttributeName = "WG_Name")]
        public string WGName { get; set; }
    }
    
    [XmlRoot(ElementName = "DocumentInfo")]
    public class DocumentInfo
    {

        [XmlElement(ElementName = "LastModified")]
        public LastModified LastModified { get; set; }

        [XmlElement(ElementName = "DocumentType")]
        public string DocumentType { get; set; }

        [XmlElement(ElementName = "DocumentTitle")]
        public List<DocumentTitle> DocumentTitle { get; set; }

        [XmlElement(ElementName = "DocumentNumber")]
        public DateTime DocumentNumber { get; set; }

        [XmlElement(ElementName = "Author")]
        public Author Author { get; set; }

        [XmlElement(ElementName = "Copyright")]
        public string Copyright { get; set; }

        [XmlElement(ElementName = "Comment")]
        public string Comment { get; set; }

        [XmlAttribute(AttributeName = "Version")]
        public int Version { get; set; }

        [XmlAttribute(AttributeName = "ReleaseType")]
        public string ReleaseType { get; set; }

        [XmlAttribute(AttributeName = "ReleaseDate")]
        public DateTime ReleaseDate { get; set; }

        [XmlText]
        public string Text { get; set; }
    }

    /// <summary>
    /// Repeated under ManufacturerInfo; each element carries a language, a tag and a URI as
    /// attributes only.
    /// </summary>
    [XmlRoot(ElementName = "Info")]
    public class Info
    {

        [XmlAttribute(AttributeName = "lang")]
        public string Lang { get; set; }

        [XmlAttribute(AttributeName = "Tag")]
        public string Tag { get; set; }

        [XmlAttribute(AttributeName = "URI")]
        public string URI { get; set; }
    }

    /// <summary>
    /// ManufacturerName is the string that ends up as the value in VendorMapping.Vendors.
    /// </summary>
    [XmlRoot(ElementName = "ManufacturerInfo")]
    public class ManufacturerInfo
    {

        [XmlElement(ElementName = "ManufacturerName")]
        public string ManufacturerName { get; set; }

        [XmlElement(ElementName = "Info")]
        public List<Info> Info { get; set; }
    }

    [XmlRoot(ElementName = "IM_Root")]
    public class IMRoot
    {

        [XmlAttribute(AttributeName = "URI")]
        public string URI { get; set; }
    }

    [XmlRoot(ElementName = "IM_Definitions")]
    public class IMDefinitions
    {

        [XmlAttribute(AttributeName = "URI")]
        public string URI { get; set; }
    }

    /// <summary>
    /// Groups two URI-bearing child elements of a manufacturer; the constructor does not read them.
    /// </summary>
    [XmlRoot(ElementName = "IM_Info")]
    public class IMInfo
    {

        [XmlElement(ElementName = "IM_Root")]
        public IMRoot IMRoot { get; set; }

        [XmlElement(ElementName = "IM_Definitions")]
        public IMDefinitions IMDefinitions { get; set; }
    }

    /// <summary>
    /// ID is the lookup key and is read as an int attribute, so a non-numeric ID makes the whole
    /// load fail and leaves Vendors null.
    /// </summary>
    [XmlRoot(ElementName = "Manufacturer")]
    public class Manufacturer
    {

        [XmlElement(ElementName = "ManufacturerInfo")]
        public ManufacturerInfo ManufacturerInfo { get; set; }

        [XmlElement(ElementName = "IM_Info")]
        public IMInfo IMInfo { get; set; }

        [XmlAttribute(AttributeName = "ID")]
        public int ID { get; set; }

        [XmlText]
        public string Text { get; set; }
    }

    /// <summary>
    /// The root element name must match the document's root, otherwise Deserialize throws and the
    /// mapping stays empty.
    /// </summary>
    [XmlRoot(ElementName = "Man_ID_Table")]
    public class ManIDTable
    {

        /// <summary>
        /// XmlIgnore makes the serializer skip this member, so the document-info block in the file
        /// is not mapped and this property stays null after loading.
        /// </summary>
        [XmlElement(ElementName = "DocumentInfo")]
        [XmlIgnore]
        public DocumentInfo DocumentInfo { get; set; }

        /// <summary>
        /// XmlElement on a list maps repeated Manufacturer elements that sit directly under the
        /// root, with no wrapping element.
        /// </summary>
        [XmlElement(ElementName = "Manufacturer")]
        public List<Manufacturer> Manufacturer { get; set; }

        [XmlAttribute(AttributeName = "schemaLocation")]
        public string SchemaLocation { get; set; }

        [XmlText]
        public string Text { get; set; }
    }
}
