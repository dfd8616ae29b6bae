/*
 * Turns an XML unit type table into a tree of ctUnitTypeTable, ctUnitType, ctUnitTypeRef and
 * ctUnitItem objects. Read7_UnitTypeTable checks the root element and hands it to
 * Read1_ctUnitTypeTable, which collects UnitType and UnitTypeRef children into one Items array
 * through Read4_ctUnitType and Read2_ctUnitTypeRef; Read4_ctUnitType in turn collects UnitItem
 * children through Read5_ctUnitItem. Names are matched against the id fields, which InitIDs fills
 * from the reader's name table, so it must run before any Read method. Attributes and elements
 * that match no known name are passed to UnknownNode rather than stopping the read.
 */
namespace Zallevia.EditorSDK.Unit {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using Zallevia.EditorSDK.Unit;
    using System;
    
    
    /// <summary>
    ///  Class to deserialize unit type tables.
    ///  Read a whole table with the method "Read7_UnitTypeTable()".
    /// </summary>
    public class XmlSerializationReaderUnitTypeTable : System.Xml.Serialization.XmlSerializationReader {
        
        /// <summary>
        /// Like every id field below, this holds a name added to the reader's NameTable by InitIDs
        /// and stays null until then.
        /// </summary>
        private string id4_UnitTypeRef;
        
        private string id2_httpZalleviaTORNETORPlugInBaseUnit;
        
        private string id18_PrintFormat;
        
        private string id17_EditFormat;
        
        private string id10_FactorVar;
        
        private string id1_ctUnitTypeTable;
        
        private string id5_ctUnitTypeRef;
        
        private string id19_UnitTypeTable;
        
        private string id16_DisplayFormat;
        
        private string id13_UnitItem;
        
        private string id7_Item;
        
        private string id14_Text;
        
        private string id15_FactorExpression;
        
        private string id8_Name;
        
        private string id12_ctUnitItem;
        
        private string id9_IndexExpression;
        
        private string id6_Type;
        
        private string id11_ctUnitType;
        
        private string id3_UnitType;
        
        /// <summary>
        /// Reads one table element. With isNullable true an xsi:nil element gives null. With
        /// checkType true any xsi:type must name ctUnitTypeTable in the unit namespace.
        /// </summary>
        private ctUnitTypeTable Read1_ctUnitTypeTable(bool isNullable, bool checkType) {
            if ((isNullable && ReadNull())) {
                return null;
            }
            ctUnitTypeTable o;
            // read object
            object[] a_0 = null;
            // ca_0 counts the filled slots of a_0. EnsureArrayIndex grows the buffer as children
            // arrive, and ShrinkArray trims it to ca_0 entries when Items is set.
            int ca_0 = 0;
            
            if ((checkType 
                        == true)) {
                System.Xml.XmlQualifiedName t = GetXsiType();
                // A missing xsi:type is accepted. A type with another name or namespace throws
                // instead of being read as a table.
                if ((((t == null) 
                            || ((t.Name == id1_ctUnitTypeTable) 
                            && (t.Namespace == id2_httpZalleviaTORNETORPlugInBaseUnit))) == false)) {
                    throw CreateUnknownTypeException(t);
                }
            }
            o = new ctUnitTypeTable();
            bool[] a_isSet = new bool[1];
            // The table element has no attributes of its own, so each attribute except namespace
            // declarations goes to UnknownNode.
            while (Reader.MoveToNextAttribute()) {
                if ((IsXmlnsAttribute(Reader.Name) == false)) {
                    UnknownNode(((object)(o)));
                }
            }
            Reader.MoveToElement();
            // A self-closing table is consumed by Skip, and Items is built from the buffer, which
            // holds nothing yet.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                // - required collection property ctUnitTypeTable.items,
                o.Items = ((object[])(ShrinkArray(((System.Array)(a_0)), ca_0, typeof(object), true)));
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // MoveToContent after each child skips whitespace and comments, so the loop sees only
            // elements, text and the closing tag. A non-element node goes to UnknownNode, and the
            // loop depends on that call moving the reader past the node.
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Both element kinds share one buffer in document order. For example, the
                    // children UnitType, UnitTypeRef, UnitType give Items[0] a ctUnitType,
                    // Items[1] a ctUnitTypeRef and Items[2] a ctUnitType, with ca_0 ending at 3.
                    if (((Reader.LocalName == id3_UnitType) 
                                && (Reader.NamespaceURI == id2_httpZalleviaTORNETORPlugInBaseUnit))) {
                        // - required collection source backing member 'items',
                        a_0 = ((object[])(EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(object))));
                        // The child reader is called with isNullable false and checkType true, so
                        // xsi:nil on a child is not treated as null, but a wrong xsi:type on a
                        // child throws.
                        a_0[ca_0++] = Read4_ctUnitType(false, true);
                    }
                    else {
                        if (((Reader.LocalName == id4_UnitTypeRef) 
                                    && (Reader.NamespaceURI == id2_httpZalleviaTORNETORPlugInBaseUnit))) {
                            // - required collection source backing member 'items',
                            a_0 = ((object[])(EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(object))));
                            a_0[ca_0++] = Read2_ctUnitTypeRef(false, true);
                        }
                        else {
                            // An element with any other name or namespace is handed to UnknownNode
                            // and adds nothing to Items.
                            UnknownNode(((object)(o)));
                        }
                    }
                }
                else {
                    UnknownNode(((object)(o)));
                }
                Reader.MoveToContent();
            }
            // - required collection property ctUnitTypeTable.items,
            o.Items = ((object[])(ShrinkArray(((System.Array)(a_0)), ca_0, typeof(object), true)));
            // ReadEndElement consumes the table's closing tag, leaving the reader after the whole
            // element.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a reference element made only of the attributes Type, Name, IndexExpression and
        /// FactorVar. It accepts no child content.
        /// </summary>
        private ctUnitTypeRef Read2_ctUnitTypeRef(bool isNullable, bool checkType) {
            if ((isNullable && ReadNull())) {
                return null;
            }
            ctUnitTypeRef o;
            if ((checkType == true)) {
                System.Xml.XmlQualifiedName t = GetXsiType();
                if ((((t == null) 
                            || ((t.Name == id5_ctUnitTypeRef) 
                            && (t.Namespace == id2_httpZalleviaTORNETORPlugInBaseUnit))) == false)) {
                    throw CreateUnknownTypeException(t);
                }
            }
            o = new ctUnitTypeRef();
            bool[] a_isSet = new bool[4];
            while (Reader.MoveToNextAttribute()) {
                // Each attribute is matched by local name together with the namespace held in
                // id7_Item. The a_isSet flag makes a match count only the first time, so a later
                // attribute with the same name falls through to UnknownNode.
                if (((a_isSet[0] == false) 
                            && ((Reader.LocalName == id6_Type) 
                            && (Reader.NamespaceURI == id7_Item)))) {
                    o.Type = Reader.Value;
                    a_isSet[0] = true;
                }
                else {
                    if (((a_isSet[1] == false) 
                                && ((Reader.LocalName == id8_Name) 
                                && (Reader.NamespaceURI == id7_Item)))) {
                        o.Name = Reader.Value;
                        a_isSet[1] = true;
                    }
                    else {
                        if (((a_isSet[2] == false) 
                                    && ((Reader.LocalName == id9_IndexExpression) 
                                    && (Reader.NamespaceURI == id7_Item)))) {
                            o.IndexExpression = Reader.Value;
                            a_isSet[2] = true;
                        }
                        else {
                            if (((a_isSet[3] == false) 
                                        && ((Reader.LocalName == id10_FactorVar) 
                                        && (Reader.NamespaceURI == id7_Item)))) {
                                o.FactorVar = Reader.Value;
                                a_isSet[3] = true;
                            }
                            else {
                                if ((IsXmlnsAttribute(Reader.Name) == false)) {
                                    UnknownNode(((object)(o)));
                                }
                            }
                        }
                    }
                }
            }
            Reader.MoveToElement();
            // A reference element usually closes itself. Skip consumes it, and the object is
            // returned with only its attributes set.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            // Any content inside a reference, element or not, goes to UnknownNode.
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)));
                }
                else {
                    UnknownNode(((object)(o)));
                }
                Reader.MoveToContent();
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Chooses a reader from xsi:type. With no type, the element is read as an anyType
        /// primitive. The four known type names go to their own readers with checkType false,
        /// because the type is already checked. Any other type goes to ReadTypedPrimitive.
        /// </summary>
        private object Read3_Object(bool isNullable, bool checkType) {
            if ((isNullable && ReadNull())) {
                return null;
            }
            if ((checkType == true)) {
                System.Xml.XmlQualifiedName t = GetXsiType();
                if ((t == null)) {
                    return ReadTypedPrimitive(new System.Xml.XmlQualifiedName("anyType", "http://www.w3.org/2001/XMLSchema"));
                }
                else {
                    if (((t.Name == id1_ctUnitTypeTable) 
                                && (t.Namespace == id2_httpZalleviaTORNETORPlugInBaseUnit))) {
                        return Read1_ctUnitTypeTable(isNullable, false);
                    }
                    else {
                        if (((t.Name == id11_ctUnitType) 
                                    && (t.Namespace == id2_httpZalleviaTORNETORPlugInBaseUnit))) {
                            return Read4_ctUnitType(isNullable, false);
                        }
                        else {
                            if (((t.Name == id12_ctUnitItem) 
                                        && (t.Namespace == id2_httpZalleviaTORNETORPlugInBaseUnit))) {
                                return Read5_ctUnitItem(isNullable, false);
                            }
                            else {
                                if (((t.Name == id5_ctUnitTypeRef) 
                                            && (t.Namespace == id2_httpZalleviaTORNETORPlugInBaseUnit))) {
                                    return Read2_ctUnitTypeRef(isNullable, false);
                                }
                                else {
                                    return ReadTypedPrimitive(t);
                                }
                            }
                        }
                    }
                }
            }
            // Reached only when checkType is false. It returns a bare object and sends every
            // attribute and child node to UnknownNode.
            object o = new object();
            bool[] a_isSet = new bool[0];
            while (Reader.MoveToNextAttribute()) {
                if ((IsXmlnsAttribute(Reader.Name) == false)) {
                    UnknownNode(o);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(o);
                }
                else {
                    UnknownNode(o);
                }
                Reader.MoveToContent();
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a unit type with the attributes Name, IndexExpression and FactorVar and any number
        /// of UnitItem children, which are gathered into UnitItem in document order.
        /// </summary>
        private ctUnitType Read4_ctUnitType(bool isNullable, bool checkType) {
            if ((isNullable && ReadNull())) {
                return null;
            }
            ctUnitType o;
            // read object
            ctUnitItem[] a_0 = null;
            int ca_0 = 0;
            
            if ((checkType == true)) {
                System.Xml.XmlQualifiedName t = GetXsiType();
                if ((((t == null) 
                            || ((t.Name == id11_ctUnitType) 
                            && (t.Namespace == id2_httpZalleviaTORNETORPlugInBaseUnit))) == false)) {
                    throw CreateUnknownTypeException(t);
                }
            }
            o = new ctUnitType();
            bool[] a_isSet = new bool[4];
            while (Reader.MoveToNextAttribute()) {
                // Only slots 1 to 3 of a_isSet are tested here. A Type attribute, which a
                // ctUnitTypeRef reads, is not recognised on a unit type and ends at UnknownNode.
                if (((a_isSet[1] == false) 
                            && ((Reader.LocalName == id8_Name) 
                            && (Reader.NamespaceURI == id7_Item)))) {
                    o.Name = Reader.Value;
                    a_isSet[1] = true;
                }
                else {
                    if (((a_isSet[2] == false) 
                                && ((Reader.LocalName == id9_IndexExpression) 
                                && (Reader.NamespaceURI == id7_Item)))) {
                        o.IndexExpression = Reader.Value;
                        a_isSet[2] = true;
                    }
                    else {
                        if (((a_isSet[3] == false) 
                                    && ((Reader.LocalName == id10_FactorVar) 
                                    && (Reader.NamespaceURI == id7_Item)))) {
                            o.FactorVar = Reader.Value;
                            a_isSet[3] = true;
                        }
                        else {
                            if ((IsXmlnsAttribute(Reader.Name) == false)) {
                                UnknownNode(((object)(o)));
                            }
                        }
                    }
                }
            }
            Reader.MoveToElement();
            // A self-closing unit type is consumed by Skip, and UnitItem is built from the buffer,
            // which holds nothing yet.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                // - required collection property ctUnitType.unitItem,
                o.UnitItem = ((ctUnitItem[])(ShrinkArray(((System.Array)(a_0)), ca_0, typeof(ctUnitItem), true)));
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Only UnitItem elements in the unit namespace are collected. For example, two
                    // UnitItem children and one unknown element give a UnitItem array of length 2.
                    if (((Reader.LocalName == id13_UnitItem) 
                                && (Reader.NamespaceURI == id2_httpZalleviaTORNETORPlugInBaseUnit))) {
                        // - required collection source backing member 'unitItem',
                        a_0 = ((ctUnitItem[])(EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(ctUnitItem))));
                        a_0[ca_0++] = Read5_ctUnitItem(false, true);
                    }
                    else {
                        UnknownNode(((object)(o)));
                    }
                }
                else {
                    UnknownNode(((object)(o)));
                }
                Reader.MoveToContent();
            }
            // - required collection property ctUnitType.unitItem,
            o.UnitItem = ((ctUnitItem[])(ShrinkArray(((System.Array)(a_0)), ca_0, typeof(ctUnitItem), true)));
            // ReadEndElement consumes the unit type's closing tag, so the table loop continues
            // with the next sibling.
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a unit item from up to five attributes. The object is created first, so any
        /// attribute that is missing keeps the initial value set in ctUnitItem.
        /// </summary>
        private ctUnitItem Read5_ctUnitItem(bool isNullable, bool checkType) {
            if ((isNullable && ReadNull())) {
                return null;
            }
            ctUnitItem o;
            if ((checkType == true)) {
                System.Xml.XmlQualifiedName t = GetXsiType();
                if ((((t == null) 
                            || ((t.Name == id12_ctUnitItem) 
                            && (t.Namespace == id2_httpZalleviaTORNETORPlugInBaseUnit))) == false)) {
                    throw CreateUnknownTypeException(t);
                }
            }
            o = new ctUnitItem();
            bool[] a_isSet = new bool[5];
            while (Reader.MoveToNextAttribute()) {
                // Text, FactorExpression, DisplayFormat, EditFormat and PrintFormat each use one
                // a_isSet slot, from 0 to 4, in that order.
                if (((a_isSet[0] == false) 
                            && ((Reader.LocalName == id14_Text) 
                            && (Reader.NamespaceURI == id7_Item)))) {
                    o.Text = Reader.Value;
                    a_isSet[0] = true;
                }
                else {
                    if (((a_isSet[1] == false) 
                                && ((Reader.LocalName == id15_FactorExpression) 
                                && (Reader.NamespaceURI == id7_Item)))) {
                        o.FactorExpression = Reader.Value;
                        a_isSet[1] = true;
                    }
                    else {
                        if (((a_isSet[2] == false) 
                                    && ((Reader.LocalName == id16_DisplayFormat) 
                                    && (Reader.NamespaceURI == id7_Item)))) {
                            o.DisplayFormat = Reader.Value;
                            a_isSet[2] = true;
                        }
                        else {
                            if (((a_isSet[3] == false) 
                                        && ((Reader.LocalName == id17_EditFormat) 
                                        && (Reader.NamespaceURI == id7_Item)))) {
                                o.EditFormat = Reader.Value;
                                a_isSet[3] = true;
                            }
                            else {
                                if (((a_isSet[4] == false) 
                                            && ((Reader.LocalName == id18_PrintFormat) 
                                            && (Reader.NamespaceURI == id7_Item)))) {
                                    o.PrintFormat = Reader.Value;
                                    a_isSet[4] = true;
                                }
                                else {
                                    if ((IsXmlnsAttribute(Reader.Name) == false)) {
                                        UnknownNode(((object)(o)));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            Reader.MoveToElement();
            // A unit item has no child content. Anything found inside it goes to UnknownNode, and
            // ReadEndElement then consumes its closing tag.
            if (Reader.IsEmptyElement) {
                Reader.Skip();
                return o;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            while ((Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    UnknownNode(((object)(o)));
                }
                else {
                    UnknownNode(((object)(o)));
                }
                Reader.MoveToContent();
            }
            ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Left empty, so no read callbacks are registered and only the Read methods below produce
        /// objects.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        ///    Deserializes a unit type table.
        /// </summary>
        public object Read7_UnitTypeTable() {
            // Entry point for reading a whole table. MoveToContent steps over any prolog to the
            // first content node. An element that is not UnitTypeTable in the unit namespace
            // throws. A non-element node goes to UnknownNode, and null is returned.
            object o = null;
            Reader.MoveToContent();
            if ((Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((Reader.LocalName == id19_UnitTypeTable) 
                            && (Reader.NamespaceURI == id2_httpZalleviaTORNETORPlugInBaseUnit))) {
                    // Both flags are true, so an xsi:nil root yields null and a wrong xsi:type on
                    // the root throws.
                    o = Read1_ctUnitTypeTable(true, true);
                }
                else {
                    throw CreateUnknownNodeException();
                }
            }
            else {
                UnknownNode(null);
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Adds each name to the reader's NameTable and keeps the returned string. Until this runs,
        /// every id field is null and no name comparison can match.
        /// </summary>
        protected override void InitIDs() {
            this.id4_UnitTypeRef = Reader.NameTable.Add("UnitTypeRef");
            this.id2_httpZalleviaTORNETORPlugInBaseUnit = Reader.NameTable.Add("http://Zallevia.TORNETOR.PlugInBase.Unit");
            this.id18_PrintFormat = Reader.NameTable.Add("PrintFormat");
            this.id17_EditFormat = Reader.NameTable.Add("EditFormat");
            this.id10_FactorVar = Reader.NameTable.Add("FactorVar");
            this.id1_ctUnitTypeTable = Reader.NameTable.Add("ctUnitTypeTable");
            this.id5_ctUnitTypeRef = Reader.NameTable.Add("ctUnitTypeRef");
            this.id19_UnitTypeTable = Reader.NameTable.Add("UnitTypeTable");
            this.id16_DisplayFormat = Reader.NameTable.Add("DisplayFormat");
            this.id13_UnitItem = Reader.NameTable.Add("UnitItem");
            this.id7_Item = Reader.NameTable.Add("");
            this.id14_Text = Reader.NameTable.Add("Text");
            this.id15_FactorExpression = Reader.NameTable.Add("FactorExpression");
            this.id8_Name = Reader.NameTable.Add("Name");
            this.id12_ctUnitItem = Reader.NameTable.Add("ctUnitItem");
            this.id9_IndexExpression = Reader.NameTable.Add("IndexExpression");
            this.id6_Type = Reader.NameTable.Add("Type");
            this.id11_ctUnitType = Reader.NameTable.Add("ctUnitType");
            this.id3_UnitType = Reader.NameTable.Add("UnitType");
        }
    }
}
