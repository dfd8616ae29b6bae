/*
 * Turns an XML document whose root is a ParameterDataList element into a tree of
 * ctParameterDataList, parameter-data and compact-data objects, and ParameterDataListSerializer
 * plugs this reader and a matching writer into XmlSerializer. Read12_ParameterDataList checks the
 * root and passes it to Read1_ctParameterDataList, which picks a reader for each child by element
 * name. The container readers recurse the same way, while the leaf readers copy attribute values
 * as strings and discard element content. All name matching compares string references against the
 * atoms that InitIDs adds to the reader's name table, so InitIDs has to run on the same reader
 * before any Read method. Below the root the two families stay apart: compact containers take only
 * S, C and A children, and the other containers take only SimpleData, ComplexData and ArrayData.
 */
#pragma warning disable 1591

namespace Zallevia.Common.Parameter {
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public class XmlSerializationReaderParameterDataList : System.Xml.Serialization.XmlSerializationReader {
        
        /// <remarks/>
        private string id16_ctArrayData;
        
        /// <remarks/>
        private string id4_S;
        
        /// <remarks/>
        private string id19_V;
        
        /// <remarks/>
        private string id20_T;
        
        /// <remarks/>
        private string id14_ctCompactComplexData;
        
        /// <remarks/>
        private string id12_ctCompactData;
        
        /// <remarks/>
        private string id6_ArrayData;
        
        /// <remarks/>
        private string id10_N;
        
        /// <remarks/>
        private string id1_ctParameterDataList;
        
        /// <remarks/>
        private string id22_Value;
        
        /// <remarks/>
        private string id7_C;
        
        /// <remarks/>
        private string id23_Type;
        
        /// <remarks/>
        private string id15_ctParameterData;
        
        /// <remarks/>
        private string id3_SimpleData;
        
        /// <remarks/>
        private string id2_httpZalleviaCommonParameter;
        
        /// <remarks/>
        private string id17_ctComplexData;
        
        /// <remarks/>
        private string id21_Name;
        
        /// <remarks/>
        private string id13_ctCompactSimpleData;
        
        /// <remarks/>
        private string id18_ctSimpleData;
        
        /// <remarks/>
        private string id8_A;
        
        /// <remarks/>
        private string id11_Item;
        
        /// <remarks/>
        private string id9_ctCompactArrayData;
        
        /// <remarks/>
        private string id24_ParameterDataList;
        
        /// <remarks/>
        private string id5_ComplexData;
        
        /// <summary>
        /// Reads the root list element into a ctParameterDataList whose Items holds every
        /// recognised child in document order. The opening steps are the same in every reader here.
        /// With isNullable true, an xsi:nil element yields null. With checkType true, an xsi:type
        /// that is not ctParameterDataList in the parameter namespace throws, and a missing
        /// xsi:type is accepted.
        /// </summary>
        private global::Zallevia.Common.Parameter.ctParameterDataList Read1_ctParameterDataList(bool isNullable, bool checkType) {
            // Child readers are always called with isNullable false, so xsi:nil on a nested
            // element never produces a null entry here.
            if ((isNullable && this.ReadNull())) {
                return null;
            }
            if (checkType) {
                // GetXsiType returns null when the element carries no xsi:type, and the empty
                // if-branch treats that the same as an exact match.
                System.Xml.XmlQualifiedName xsiType_0 = this.GetXsiType();
                if (((xsiType_0 == null) 
                            || (((object)(xsiType_0.Name) == (object)(this.id1_ctParameterDataList)) 
                            && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))))) {
                }
                else {
                    // Any other declared type is rejected rather than read as this one; this
                    // method passes nothing on to another reader.
                    throw this.CreateUnknownTypeException(xsiType_0);
                }
            }
            global::Zallevia.Common.Parameter.ctParameterDataList o = new global::Zallevia.Common.Parameter.ctParameterDataList();
            // a_0 collects the children and ca_0 counts them. EnsureArrayIndex allocates the array
            // on first use, and it can be longer than ca_0 until ShrinkArray trims it.
            object[] a_0 = null;
            int ca_0 = 0;
            bool[] paramsRead = new bool[1];
            // The list element defines no attributes of its own. Namespace declarations are passed
            // over, and every other attribute goes to UnknownNode, which reports it without ending
            // the read.
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(o);
                }
            }
            // MoveToElement brings the reader back from the last attribute to the element itself,
            // which both IsEmptyElement and ReadStartElement need.
            this.Reader.MoveToElement();
            // Skip consumes a self-closing element. ShrinkArray, given a null a_0 and true as its
            // last argument, sets Items to null rather than to an empty array.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                o.Items = ((object[])(this.ShrinkArray(a_0, ca_0, typeof(object), true)));
                return o;
            }
            // ReadStartElement steps past the start tag. MoveToContent then skips whitespace,
            // comments and processing instructions, so the loop starts on the first child element
            // or on the end tag.
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // The loop runs until the matching end tag. Each pass must leave the reader on a later
            // node, and the child readers and UnknownNode ensure this by consuming the node they
            // handle.
            while ((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Children are recognised by local name plus namespace. Each of the six names
                    // maps to one reader, and all results go into the one object array, so Items
                    // can mix parameter-data and compact-data objects.
                    if (((object)(this.Reader.LocalName) == (object)(this.id3_SimpleData)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                        // EnsureArrayIndex creates a 32-slot array on first use and doubles it
                        // when ca_0 reaches its length. For example, 40 children grow it from 32
                        // to 64 slots, and the final ShrinkArray copies 40 of them out.
                        a_0 = ((object[])(this.EnsureArrayIndex(a_0, ca_0, typeof(object))));
                        // Because checkType is true, an xsi:type on the child must name
                        // ctSimpleData exactly, or the read throws.
                        a_0[ca_0++] = this.Read9_ctSimpleData(false, true);
                    }
                    else {
                        if (((object)(this.Reader.LocalName) == (object)(this.id4_S)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                            a_0 = ((object[])(this.EnsureArrayIndex(a_0, ca_0, typeof(object))));
                            // Element S is read as a ctCompactSimpleData, which takes its data
                            // from attributes only.
                            a_0[ca_0++] = this.Read6_ctCompactSimpleData(false, true);
                        }
                        else {
                            if (((object)(this.Reader.LocalName) == (object)(this.id5_ComplexData)) 
                                        && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                a_0 = ((object[])(this.EnsureArrayIndex(a_0, ca_0, typeof(object))));
                                // ComplexData recurses through Read10_ctComplexData, which can in
                                // turn reach Read7_ctArrayData.
                                a_0[ca_0++] = this.Read10_ctComplexData(false, true);
                            }
                            else {
                                if (((object)(this.Reader.LocalName) == (object)(this.id6_ArrayData)) 
                                            && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                    a_0 = ((object[])(this.EnsureArrayIndex(a_0, ca_0, typeof(object))));
                                    // ArrayData children are read by Read7_ctArrayData, which
                                    // accepts only the non-compact names beneath it.
                                    a_0[ca_0++] = this.Read7_ctArrayData(false, true);
                                }
                                else {
                                    if (((object)(this.Reader.LocalName) == (object)(this.id7_C)) 
                                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                        a_0 = ((object[])(this.EnsureArrayIndex(a_0, ca_0, typeof(object))));
                                        // Element C becomes a ctCompactComplexData, whose own
                                        // children are limited to S, C and A.
                                        a_0[ca_0++] = this.Read5_ctCompactComplexData(false, true);
                                    }
                                    else {
                                        if (((object)(this.Reader.LocalName) == (object)(this.id8_A)) 
                                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                            a_0 = ((object[])(this.EnsureArrayIndex(a_0, ca_0, typeof(object))));
                                            // Element A becomes a ctCompactArrayData, read the
                                            // same way as C apart from its result type.
                                            a_0[ca_0++] = this.Read2_ctCompactArrayData(false, true);
                                        }
                                        else {
                                            // Children with any other name or namespace are
                                            // reported and skipped, so they never appear in Items.
                                            this.UnknownNode(o);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else {
                    // Text or other non-element content inside the list is also passed to
                    // UnknownNode rather than stored.
                    this.UnknownNode(o);
                }
                this.Reader.MoveToContent();
            }
            // After the loop Items holds exactly ca_0 entries, or null when no child matched.
            o.Items = ((object[])(this.ShrinkArray(a_0, ca_0, typeof(object), true)));
            // The base-class ReadEndElement consumes the closing tag, so the caller resumes at the
            // following node.
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a compact array element. Attribute N is copied as a string into o.N, and its S, C
        /// and A children become ctCompactData entries in Items. A nested A element recurses into
        /// this method, so the nesting depth sets the recursion depth.
        /// </summary>
        private global::Zallevia.Common.Parameter.ctCompactArrayData Read2_ctCompactArrayData(bool isNullable, bool checkType) {
            if ((isNullable && this.ReadNull())) {
                return null;
            }
            if (checkType) {
                System.Xml.XmlQualifiedName xsiType_0 = this.GetXsiType();
                if (((xsiType_0 == null) 
                            || (((object)(xsiType_0.Name) == (object)(this.id9_ctCompactArrayData)) 
                            && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))))) {
                }
                else {
                    // With checkType true, only ctCompactArrayData or a missing xsi:type passes.
                    // Read3_ctCompactData and Read4_Object call in with checkType false after
                    // resolving the type themselves.
                    throw this.CreateUnknownTypeException(xsiType_0);
                }
            }
            global::Zallevia.Common.Parameter.ctCompactArrayData o = new global::Zallevia.Common.Parameter.ctCompactArrayData();
            global::Zallevia.Common.Parameter.ctCompactData[] a_0 = null;
            int ca_0 = 0;
            bool[] paramsRead = new bool[2];
            while (this.Reader.MoveToNextAttribute()) {
                // The paramsRead flag keeps the first N attribute. Any later attribute with that
                // name fails the flag test and goes to UnknownNode.
                if ((paramsRead[0] == false) 
                            && (((object)(this.Reader.LocalName) == (object)(this.id10_N)) 
                            && ((object)(this.Reader.NamespaceURI) == (object)(this.id11_Item)))) {
                    o.N = this.Reader.Value;
                    paramsRead[0] = true;
                }
                else {
                    // Namespace declarations are dropped without notice. Anything else is
                    // reported, including an attribute named N that is in a different namespace.
                    if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                        this.UnknownNode(o);
                    }
                }
            }
            this.Reader.MoveToElement();
            // A self-closing element keeps the N value already read but leaves Items null.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                o.Items = ((global::Zallevia.Common.Parameter.ctCompactData[])(this.ShrinkArray(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctCompactData), true)));
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            while ((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    // Unlike the list root, this element accepts only S, C and A children. A
                    // SimpleData, ComplexData or ArrayData child is reported and skipped.
                    if (((object)(this.Reader.LocalName) == (object)(this.id4_S)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                        // Storing each result in a ctCompactData array means the results of all
                        // three compact readers must be assignable to ctCompactData.
                        a_0 = ((global::Zallevia.Common.Parameter.ctCompactData[])(this.EnsureArrayIndex(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctCompactData))));
                        a_0[ca_0++] = this.Read6_ctCompactSimpleData(false, true);
                    }
                    else {
                        if (((object)(this.Reader.LocalName) == (object)(this.id7_C)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                            a_0 = ((global::Zallevia.Common.Parameter.ctCompactData[])(this.EnsureArrayIndex(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctCompactData))));
                            a_0[ca_0++] = this.Read5_ctCompactComplexData(false, true);
                        }
                        else {
                            if (((object)(this.Reader.LocalName) == (object)(this.id8_A)) 
                                        && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                a_0 = ((global::Zallevia.Common.Parameter.ctCompactData[])(this.EnsureArrayIndex(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctCompactData))));
                                // A nested A element recurses into this same method.
                                a_0[ca_0++] = this.Read2_ctCompactArrayData(false, true);
                            }
                            else {
                                this.UnknownNode(o);
                            }
                        }
                    }
                }
                else {
                    this.UnknownNode(o);
                }
                this.Reader.MoveToContent();
            }
            // ShrinkArray returns the buffer itself only when its length equals ca_0, and
            // otherwise copies ca_0 entries into a new array.
            o.Items = ((global::Zallevia.Common.Parameter.ctCompactData[])(this.ShrinkArray(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctCompactData), true)));
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the compact base type. When checkType is true and xsi:type
        /// names one of the three compact subtypes, the read goes to that subtype's reader. For
        /// example, xsi:type ctCompactSimpleData goes to Read6_ctCompactSimpleData, and that
        /// reader's result is returned as is.
        /// </summary>
        private global::Zallevia.Common.Parameter.ctCompactData Read3_ctCompactData(bool isNullable, bool checkType) {
            if ((isNullable && this.ReadNull())) {
                return null;
            }
            if (checkType) {
                System.Xml.XmlQualifiedName xsiType_0 = this.GetXsiType();
                // Only a missing xsi:type, or the base name itself, falls through to build a plain
                // ctCompactData.
                if (((xsiType_0 == null) 
                            || (((object)(xsiType_0.Name) == (object)(this.id12_ctCompactData)) 
                            && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))))) {
                }
                else {
                    if (((object)(xsiType_0.Name) == (object)(this.id9_ctCompactArrayData)) 
                                && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                        // isNullable is passed through unchanged, and checkType false stops the
                        // subtype reader from checking xsi:type a second time.
                        return this.Read2_ctCompactArrayData(isNullable, false);
                    }
                    if (((object)(xsiType_0.Name) == (object)(this.id13_ctCompactSimpleData)) 
                                && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                        return this.Read6_ctCompactSimpleData(isNullable, false);
                    }
                    if (((object)(xsiType_0.Name) == (object)(this.id14_ctCompactComplexData)) 
                                && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                        return this.Read5_ctCompactComplexData(isNullable, false);
                    }
                    // An xsi:type outside the compact family throws here, even one from the same
                    // namespace such as ctSimpleData.
                    throw this.CreateUnknownTypeException(xsiType_0);
                }
            }
            // The base object receives only the N attribute, under the same first-wins rule as the
            // compact containers.
            global::Zallevia.Common.Parameter.ctCompactData o = new global::Zallevia.Common.Parameter.ctCompactData();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((paramsRead[0] == false) 
                            && (((object)(this.Reader.LocalName) == (object)(this.id10_N)) 
                            && ((object)(this.Reader.NamespaceURI) == (object)(this.id11_Item)))) {
                    o.N = this.Reader.Value;
                    paramsRead[0] = true;
                }
                else {
                    if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                        this.UnknownNode(o);
                    }
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // The base type reads no element content, so every child node, element or not, is
            // passed to UnknownNode and dropped.
            while ((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(o);
                }
                else {
                    this.UnknownNode(o);
                }
                this.Reader.MoveToContent();
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element whose declared type is object. With checkType true every branch returns
        /// a value. Each of the nine type names in the parameter namespace goes to its own reader,
        /// and any other xsi:type is passed to ReadTypedPrimitive as that qualified name.
        /// </summary>
        private object Read4_Object(bool isNullable, bool checkType) {
            if ((isNullable && this.ReadNull())) {
                return null;
            }
            if (checkType) {
                System.Xml.XmlQualifiedName xsiType_0 = this.GetXsiType();
                // Without an xsi:type there is nothing to dispatch on, so the content is read as
                // the XML Schema anyType.
                if ((xsiType_0 == null)) {
                    return this.ReadTypedPrimitive(new System.Xml.XmlQualifiedName("anyType", "http://www.w3.org/2001/XMLSchema"));
                }
                else {
                    if (((object)(xsiType_0.Name) == (object)(this.id1_ctParameterDataList)) 
                                && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                        // The root list type can also arrive here. It is read without a second
                        // type check, as in every hand-off below.
                        return this.Read1_ctParameterDataList(isNullable, false);
                    }
                    else {
                        if (((object)(xsiType_0.Name) == (object)(this.id15_ctParameterData)) 
                                    && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                            // ctParameterData itself goes to Read8_ctParameterData, which gets
                            // checkType false and so builds the base object without reading
                            // xsi:type again.
                            return this.Read8_ctParameterData(isNullable, false);
                        }
                        else {
                            if (((object)(xsiType_0.Name) == (object)(this.id16_ctArrayData)) 
                                        && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                return this.Read7_ctArrayData(isNullable, false);
                            }
                            else {
                                if (((object)(xsiType_0.Name) == (object)(this.id17_ctComplexData)) 
                                            && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                    return this.Read10_ctComplexData(isNullable, false);
                                }
                                else {
                                    if (((object)(xsiType_0.Name) == (object)(this.id18_ctSimpleData)) 
                                                && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                        return this.Read9_ctSimpleData(isNullable, false);
                                    }
                                    else {
                                        if (((object)(xsiType_0.Name) == (object)(this.id12_ctCompactData)) 
                                                    && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                            // The compact base type is treated the same way
                                            // through Read3_ctCompactData.
                                            return this.Read3_ctCompactData(isNullable, false);
                                        }
                                        else {
                                            if (((object)(xsiType_0.Name) == (object)(this.id9_ctCompactArrayData)) 
                                                        && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                                return this.Read2_ctCompactArrayData(isNullable, false);
                                            }
                                            else {
                                                if (((object)(xsiType_0.Name) == (object)(this.id13_ctCompactSimpleData)) 
                                                            && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                                    return this.Read6_ctCompactSimpleData(isNullable, false);
                                                }
                                                else {
                                                    if (((object)(xsiType_0.Name) == (object)(this.id14_ctCompactComplexData)) 
                                                                && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                                        return this.Read5_ctCompactComplexData(isNullable, false);
                                                    }
                                                    else {
                                                        // Names outside the nine, including any from other
                                                        // namespaces, fall to ReadTypedPrimitive.
                                                        return this.ReadTypedPrimitive(xsiType_0);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // This part runs only when checkType is false. It returns a bare object after
            // reporting every attribute other than namespace declarations, and every child node.
            object o = new object();
            bool[] paramsRead = new bool[0];
            while (this.Reader.MoveToNextAttribute()) {
                if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                    this.UnknownNode(o);
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            while ((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(o);
                }
                else {
                    this.UnknownNode(o);
                }
                this.Reader.MoveToContent();
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a compact complex element the same way Read2_ctCompactArrayData reads a compact
        /// array: N comes from the attribute, S, C and A children go into a ctCompactData array,
        /// and unknown names are reported. The two differ only in result type and in the xsi:type
        /// they accept, and each can recurse into the other through nested C and A children.
        /// </summary>
        private global::Zallevia.Common.Parameter.ctCompactComplexData Read5_ctCompactComplexData(bool isNullable, bool checkType) {
            if ((isNullable && this.ReadNull())) {
                return null;
            }
            if (checkType) {
                System.Xml.XmlQualifiedName xsiType_0 = this.GetXsiType();
                if (((xsiType_0 == null) 
                            || (((object)(xsiType_0.Name) == (object)(this.id14_ctCompactComplexData)) 
                            && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))))) {
                }
                else {
                    // When checkType is true, an xsi:type naming any other compact type throws.
                    // Only Read3_ctCompactData and Read4_Object pass control here with checking
                    // already done.
                    throw this.CreateUnknownTypeException(xsiType_0);
                }
            }
            global::Zallevia.Common.Parameter.ctCompactComplexData o = new global::Zallevia.Common.Parameter.ctCompactComplexData();
            global::Zallevia.Common.Parameter.ctCompactData[] a_0 = null;
            int ca_0 = 0;
            bool[] paramsRead = new bool[2];
            while (this.Reader.MoveToNextAttribute()) {
                // N follows the same first-wins rule as in the compact array reader.
                if ((paramsRead[0] == false) 
                            && (((object)(this.Reader.LocalName) == (object)(this.id10_N)) 
                            && ((object)(this.Reader.NamespaceURI) == (object)(this.id11_Item)))) {
                    o.N = this.Reader.Value;
                    paramsRead[0] = true;
                }
                else {
                    if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                        this.UnknownNode(o);
                    }
                }
            }
            this.Reader.MoveToElement();
            // An empty C element yields N only, with Items null.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                o.Items = ((global::Zallevia.Common.Parameter.ctCompactData[])(this.ShrinkArray(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctCompactData), true)));
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            while ((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((object)(this.Reader.LocalName) == (object)(this.id4_S)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                        a_0 = ((global::Zallevia.Common.Parameter.ctCompactData[])(this.EnsureArrayIndex(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctCompactData))));
                        a_0[ca_0++] = this.Read6_ctCompactSimpleData(false, true);
                    }
                    else {
                        if (((object)(this.Reader.LocalName) == (object)(this.id7_C)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                            a_0 = ((global::Zallevia.Common.Parameter.ctCompactData[])(this.EnsureArrayIndex(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctCompactData))));
                            // C inside C recurses into this method.
                            a_0[ca_0++] = this.Read5_ctCompactComplexData(false, true);
                        }
                        else {
                            if (((object)(this.Reader.LocalName) == (object)(this.id8_A)) 
                                        && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                a_0 = ((global::Zallevia.Common.Parameter.ctCompactData[])(this.EnsureArrayIndex(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctCompactData))));
                                a_0[ca_0++] = this.Read2_ctCompactArrayData(false, true);
                            }
                            else {
                                // Non-compact names such as SimpleData are reported and skipped,
                                // as are unknown ones.
                                this.UnknownNode(o);
                            }
                        }
                    }
                }
                else {
                    this.UnknownNode(o);
                }
                this.Reader.MoveToContent();
            }
            o.Items = ((global::Zallevia.Common.Parameter.ctCompactData[])(this.ShrinkArray(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctCompactData), true)));
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a compact simple leaf. The N, V and T attributes are copied verbatim as strings,
        /// with no parsing or conversion, and any element or text content is reported and dropped.
        /// For example, an S element whose N, V and T are a, 1 and b yields an object holding those
        /// three strings. An element carrying only N leaves V and T at whatever the constructor
        /// set.
        /// </summary>
        private global::Zallevia.Common.Parameter.ctCompactSimpleData Read6_ctCompactSimpleData(bool isNullable, bool checkType) {
            if ((isNullable && this.ReadNull())) {
                return null;
            }
            if (checkType) {
                System.Xml.XmlQualifiedName xsiType_0 = this.GetXsiType();
                if (((xsiType_0 == null) 
                            || (((object)(xsiType_0.Name) == (object)(this.id13_ctCompactSimpleData)) 
                            && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))))) {
                }
                else {
                    throw this.CreateUnknownTypeException(xsiType_0);
                }
            }
            global::Zallevia.Common.Parameter.ctCompactSimpleData o = new global::Zallevia.Common.Parameter.ctCompactSimpleData();
            // One flag guards each of the three attributes, so their order in the element does not
            // matter and each is taken at most once.
            bool[] paramsRead = new bool[3];
            while (this.Reader.MoveToNextAttribute()) {
                if ((paramsRead[0] == false) 
                            && (((object)(this.Reader.LocalName) == (object)(this.id10_N)) 
                            && ((object)(this.Reader.NamespaceURI) == (object)(this.id11_Item)))) {
                    o.N = this.Reader.Value;
                    paramsRead[0] = true;
                }
                else {
                    if ((paramsRead[1] == false) 
                                && (((object)(this.Reader.LocalName) == (object)(this.id19_V)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id11_Item)))) {
                        o.V = this.Reader.Value;
                        paramsRead[1] = true;
                    }
                    else {
                        if ((paramsRead[2] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id20_T)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id11_Item)))) {
                            o.T = this.Reader.Value;
                            paramsRead[2] = true;
                        }
                        else {
                            // An unrecognised attribute, or one of the three names in another
                            // namespace, goes to UnknownNode.
                            if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                                this.UnknownNode(o);
                            }
                        }
                    }
                }
            }
            this.Reader.MoveToElement();
            // Skip consumes a self-closing element, and the attribute values already set are all
            // that is returned.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // The leaf reads no content, so any child element or text between its tags is passed
            // to UnknownNode and lost.
            while ((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(o);
                }
                else {
                    this.UnknownNode(o);
                }
                this.Reader.MoveToContent();
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an ArrayData element. Its Name attribute is copied into o.Name, and its
        /// SimpleData, ComplexData and ArrayData children become ctParameterData entries in Items,
        /// in document order. Compact children are not accepted at this level.
        /// </summary>
        private global::Zallevia.Common.Parameter.ctArrayData Read7_ctArrayData(bool isNullable, bool checkType) {
            if ((isNullable && this.ReadNull())) {
                return null;
            }
            if (checkType) {
                System.Xml.XmlQualifiedName xsiType_0 = this.GetXsiType();
                if (((xsiType_0 == null) 
                            || (((object)(xsiType_0.Name) == (object)(this.id16_ctArrayData)) 
                            && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))))) {
                }
                else {
                    throw this.CreateUnknownTypeException(xsiType_0);
                }
            }
            global::Zallevia.Common.Parameter.ctArrayData o = new global::Zallevia.Common.Parameter.ctArrayData();
            // Storing the three readers' results in this array means ctSimpleData, ctComplexData
            // and ctArrayData must all be assignable to ctParameterData.
            global::Zallevia.Common.Parameter.ctParameterData[] a_0 = null;
            int ca_0 = 0;
            bool[] paramsRead = new bool[2];
            while (this.Reader.MoveToNextAttribute()) {
                // Name is matched by local name and by the id11_Item namespace atom, which is the
                // same atom every attribute in this reader is checked against.
                if ((paramsRead[0] == false) 
                            && (((object)(this.Reader.LocalName) == (object)(this.id21_Name)) 
                            && ((object)(this.Reader.NamespaceURI) == (object)(this.id11_Item)))) {
                    o.Name = this.Reader.Value;
                    paramsRead[0] = true;
                }
                else {
                    if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                        this.UnknownNode(o);
                    }
                }
            }
            this.Reader.MoveToElement();
            // An empty ArrayData keeps its Name but leaves Items null.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                o.Items = ((global::Zallevia.Common.Parameter.ctParameterData[])(this.ShrinkArray(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctParameterData), true)));
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            while ((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((object)(this.Reader.LocalName) == (object)(this.id3_SimpleData)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                        a_0 = ((global::Zallevia.Common.Parameter.ctParameterData[])(this.EnsureArrayIndex(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctParameterData))));
                        a_0[ca_0++] = this.Read9_ctSimpleData(false, true);
                    }
                    else {
                        if (((object)(this.Reader.LocalName) == (object)(this.id5_ComplexData)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                            a_0 = ((global::Zallevia.Common.Parameter.ctParameterData[])(this.EnsureArrayIndex(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctParameterData))));
                            a_0[ca_0++] = this.Read10_ctComplexData(false, true);
                        }
                        else {
                            if (((object)(this.Reader.LocalName) == (object)(this.id6_ArrayData)) 
                                        && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                a_0 = ((global::Zallevia.Common.Parameter.ctParameterData[])(this.EnsureArrayIndex(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctParameterData))));
                                // ArrayData inside ArrayData recurses into this method.
                                a_0[ca_0++] = this.Read7_ctArrayData(false, true);
                            }
                            else {
                                // The compact names S, C and A, and any unknown element, are
                                // reported and skipped.
                                this.UnknownNode(o);
                            }
                        }
                    }
                }
                else {
                    this.UnknownNode(o);
                }
                this.Reader.MoveToContent();
            }
            // Items gets ca_0 entries. For three SimpleData children, the 32-slot buffer is copied
            // down to a three-element array.
            o.Items = ((global::Zallevia.Common.Parameter.ctParameterData[])(this.ShrinkArray(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctParameterData), true)));
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads an element declared as the parameter-data base type. A matching or missing
        /// xsi:type builds a plain ctParameterData that holds only Name. An xsi:type of
        /// ctArrayData, ctComplexData or ctSimpleData passes control to that reader with checkType
        /// false. Any other type throws, compact ones included.
        /// </summary>
        private global::Zallevia.Common.Parameter.ctParameterData Read8_ctParameterData(bool isNullable, bool checkType) {
            if ((isNullable && this.ReadNull())) {
                return null;
            }
            if (checkType) {
                System.Xml.XmlQualifiedName xsiType_0 = this.GetXsiType();
                if (((xsiType_0 == null) 
                            || (((object)(xsiType_0.Name) == (object)(this.id15_ctParameterData)) 
                            && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))))) {
                }
                else {
                    // The subtype checks run only after the base check has failed, so a base match
                    // never reaches them.
                    if (((object)(xsiType_0.Name) == (object)(this.id16_ctArrayData)) 
                                && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                        return this.Read7_ctArrayData(isNullable, false);
                    }
                    if (((object)(xsiType_0.Name) == (object)(this.id17_ctComplexData)) 
                                && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                        return this.Read10_ctComplexData(isNullable, false);
                    }
                    if (((object)(xsiType_0.Name) == (object)(this.id18_ctSimpleData)) 
                                && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))) {
                        return this.Read9_ctSimpleData(isNullable, false);
                    }
                    throw this.CreateUnknownTypeException(xsiType_0);
                }
            }
            global::Zallevia.Common.Parameter.ctParameterData o = new global::Zallevia.Common.Parameter.ctParameterData();
            bool[] paramsRead = new bool[1];
            while (this.Reader.MoveToNextAttribute()) {
                if ((paramsRead[0] == false) 
                            && (((object)(this.Reader.LocalName) == (object)(this.id21_Name)) 
                            && ((object)(this.Reader.NamespaceURI) == (object)(this.id11_Item)))) {
                    o.Name = this.Reader.Value;
                    paramsRead[0] = true;
                }
                else {
                    if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                        this.UnknownNode(o);
                    }
                }
            }
            this.Reader.MoveToElement();
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // The base type reads no content, so every child node is reported and dropped.
            while ((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(o);
                }
                else {
                    this.UnknownNode(o);
                }
                this.Reader.MoveToContent();
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a SimpleData leaf. The Name, Value and Type attributes are copied as strings in
        /// any order, each at most once, and content is discarded. For example, Name p, Value 5 and
        /// Type int yield an object holding those three strings; Value is not converted according
        /// to Type here.
        /// </summary>
        private global::Zallevia.Common.Parameter.ctSimpleData Read9_ctSimpleData(bool isNullable, bool checkType) {
            if ((isNullable && this.ReadNull())) {
                return null;
            }
            if (checkType) {
                System.Xml.XmlQualifiedName xsiType_0 = this.GetXsiType();
                if (((xsiType_0 == null) 
                            || (((object)(xsiType_0.Name) == (object)(this.id18_ctSimpleData)) 
                            && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))))) {
                }
                else {
                    throw this.CreateUnknownTypeException(xsiType_0);
                }
            }
            global::Zallevia.Common.Parameter.ctSimpleData o = new global::Zallevia.Common.Parameter.ctSimpleData();
            bool[] paramsRead = new bool[3];
            while (this.Reader.MoveToNextAttribute()) {
                if ((paramsRead[0] == false) 
                            && (((object)(this.Reader.LocalName) == (object)(this.id21_Name)) 
                            && ((object)(this.Reader.NamespaceURI) == (object)(this.id11_Item)))) {
                    o.Name = this.Reader.Value;
                    paramsRead[0] = true;
                }
                else {
                    if ((paramsRead[1] == false) 
                                && (((object)(this.Reader.LocalName) == (object)(this.id22_Value)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id11_Item)))) {
                        o.Value = this.Reader.Value;
                        paramsRead[1] = true;
                    }
                    else {
                        if ((paramsRead[2] == false) 
                                    && (((object)(this.Reader.LocalName) == (object)(this.id23_Type)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id11_Item)))) {
                            o.Type = this.Reader.Value;
                            paramsRead[2] = true;
                        }
                        else {
                            // Any other attribute goes to UnknownNode. Matching compares atoms by
                            // reference, which makes it case-sensitive, so an attribute spelled
                            // value in lower case is reported rather than stored.
                            if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                                this.UnknownNode(o);
                            }
                        }
                    }
                }
            }
            this.Reader.MoveToElement();
            // A self-closing SimpleData returns with only its attributes set.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            // Text inside the element is not read into Value; it is passed to UnknownNode.
            while ((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    this.UnknownNode(o);
                }
                else {
                    this.UnknownNode(o);
                }
                this.Reader.MoveToContent();
            }
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Reads a ComplexData element in the same shape as Read7_ctArrayData: Name comes from the
        /// attribute, and SimpleData, ComplexData and ArrayData children go into a ctParameterData
        /// array. The two readers call each other through nested ComplexData and ArrayData
        /// elements, so the recursion depth equals the nesting depth of the document.
        /// </summary>
        private global::Zallevia.Common.Parameter.ctComplexData Read10_ctComplexData(bool isNullable, bool checkType) {
            if ((isNullable && this.ReadNull())) {
                return null;
            }
            if (checkType) {
                System.Xml.XmlQualifiedName xsiType_0 = this.GetXsiType();
                if (((xsiType_0 == null) 
                            || (((object)(xsiType_0.Name) == (object)(this.id17_ctComplexData)) 
                            && ((object)(xsiType_0.Namespace) == (object)(this.id2_httpZalleviaCommonParameter))))) {
                }
                else {
                    // With checkType true, only ctComplexData or a missing xsi:type is accepted.
                    throw this.CreateUnknownTypeException(xsiType_0);
                }
            }
            global::Zallevia.Common.Parameter.ctComplexData o = new global::Zallevia.Common.Parameter.ctComplexData();
            global::Zallevia.Common.Parameter.ctParameterData[] a_0 = null;
            int ca_0 = 0;
            bool[] paramsRead = new bool[2];
            while (this.Reader.MoveToNextAttribute()) {
                if ((paramsRead[0] == false) 
                            && (((object)(this.Reader.LocalName) == (object)(this.id21_Name)) 
                            && ((object)(this.Reader.NamespaceURI) == (object)(this.id11_Item)))) {
                    o.Name = this.Reader.Value;
                    paramsRead[0] = true;
                }
                else {
                    if (!this.IsXmlnsAttribute(this.Reader.Name)) {
                        this.UnknownNode(o);
                    }
                }
            }
            this.Reader.MoveToElement();
            // An empty ComplexData keeps its Name and leaves Items null.
            if ((this.Reader.IsEmptyElement == true)) {
                this.Reader.Skip();
                o.Items = ((global::Zallevia.Common.Parameter.ctParameterData[])(this.ShrinkArray(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctParameterData), true)));
                return o;
            }
            this.Reader.ReadStartElement();
            this.Reader.MoveToContent();
            while ((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement)) {
                if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                    if (((object)(this.Reader.LocalName) == (object)(this.id3_SimpleData)) 
                                && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                        a_0 = ((global::Zallevia.Common.Parameter.ctParameterData[])(this.EnsureArrayIndex(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctParameterData))));
                        a_0[ca_0++] = this.Read9_ctSimpleData(false, true);
                    }
                    else {
                        if (((object)(this.Reader.LocalName) == (object)(this.id5_ComplexData)) 
                                    && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                            a_0 = ((global::Zallevia.Common.Parameter.ctParameterData[])(this.EnsureArrayIndex(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctParameterData))));
                            // ComplexData inside ComplexData recurses into this method.
                            a_0[ca_0++] = this.Read10_ctComplexData(false, true);
                        }
                        else {
                            if (((object)(this.Reader.LocalName) == (object)(this.id6_ArrayData)) 
                                        && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                                a_0 = ((global::Zallevia.Common.Parameter.ctParameterData[])(this.EnsureArrayIndex(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctParameterData))));
                                a_0[ca_0++] = this.Read7_ctArrayData(false, true);
                            }
                            else {
                                // Compact and unknown children are reported and skipped.
                                this.UnknownNode(o);
                            }
                        }
                    }
                }
                else {
                    this.UnknownNode(o);
                }
                this.Reader.MoveToContent();
            }
            // ShrinkArray returns the buffer as is only if its length equals ca_0, for example at
            // exactly 32 children; any other count is copied out.
            o.Items = ((global::Zallevia.Common.Parameter.ctParameterData[])(this.ShrinkArray(a_0, ca_0, typeof(global::Zallevia.Common.Parameter.ctParameterData), true)));
            this.ReadEndElement();
            return o;
        }
        
        /// <summary>
        /// Registers no read callbacks; every type is read through the methods above.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <remarks/>
        public object Read12_ParameterDataList() {
            // Public entry point called by ParameterDataListSerializer.Deserialize. MoveToContent
            // skips the declaration, comments and whitespace to reach the root. A
            // ParameterDataList root in the parameter namespace is read with isNullable and
            // checkType both true, so xsi:nil on the root returns null.
            object o = null;
            this.Reader.MoveToContent();
            if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((object)(this.Reader.LocalName) == (object)(this.id24_ParameterDataList)) 
                            && ((object)(this.Reader.NamespaceURI) == (object)(this.id2_httpZalleviaCommonParameter))) {
                    o = this.Read1_ctParameterDataList(true, true);
                }
                else {
                    // A root element with any other name or namespace throws instead of being
                    // skipped.
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                // When the reader is not on an element, for example at the end of input, the node
                // goes to UnknownNode and the method returns null.
                this.UnknownNode(null);
            }
            return ((object)(o));
        }
        
        /// <summary>
        /// Adds every name the readers compare against to the reader's NameTable and keeps the
        /// returned instances. XmlReader reports LocalName and NamespaceURI as instances from that
        /// same table, which is why the Read methods can compare by reference instead of by string
        /// content. A name left out here would stay null and never match.
        /// </summary>
        protected override void InitIDs() {
            this.id16_ctArrayData = this.Reader.NameTable.Add("ctArrayData");
            // The element names S, C and A and the attribute names N, V and T each get their own
            // atom; case matters, so a lower-case s would not match S.
            this.id4_S = this.Reader.NameTable.Add("S");
            this.id19_V = this.Reader.NameTable.Add("V");
            this.id20_T = this.Reader.NameTable.Add("T");
            this.id14_ctCompactComplexData = this.Reader.NameTable.Add("ctCompactComplexData");
            this.id12_ctCompactData = this.Reader.NameTable.Add("ctCompactData");
            this.id6_ArrayData = this.Reader.NameTable.Add("ArrayData");
            this.id10_N = this.Reader.NameTable.Add("N");
            this.id1_ctParameterDataList = this.Reader.NameTable.Add("ctParameterDataList");
            this.id22_Value = this.Reader.NameTable.Add("Value");
            this.id7_C = this.Reader.NameTable.Add("C");
            this.id23_Type = this.Reader.NameTable.Add("Type");
            this.id15_ctParameterData = this.Reader.NameTable.Add("ctParameterData");
            this.id3_SimpleData = this.Reader.NameTable.Add("SimpleData");
            // This one namespace atom is shared by every element-name check and xsi:type check in
            // the reader.
            this.id2_httpZalleviaCommonParameter = this.Reader.NameTable.Add("http://Zallevia.Common.Parameter");
            this.id17_ctComplexData = this.Reader.NameTable.Add("ctComplexData");
            this.id21_Name = this.Reader.NameTable.Add("Name");
            this.id13_ctCompactSimpleData = this.Reader.NameTable.Add("ctCompactSimpleData");
            this.id18_ctSimpleData = this.Reader.NameTable.Add("ctSimpleData");
            this.id8_A = this.Reader.NameTable.Add("A");
            // id11_Item is the namespace atom that every attribute match in the Read methods is
            // checked against.
            this.id11_Item = this.Reader.NameTable.Add("");
            this.id9_ctCompactArrayData = this.Reader.NameTable.Add("ctCompactArrayData");
            this.id24_ParameterDataList = this.Reader.NameTable.Add("ParameterDataList");
            this.id5_ComplexData = this.Reader.NameTable.Add("ComplexData");
        }
    }
    
    /// <remarks/>
    public class ParameterDataListSerializer : System.Xml.Serialization.XmlSerializer {
        
        /// <summary>
        /// Each call returns a new reader instance, so no read state carries over from one
        /// deserialization to the next.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
            return new XmlSerializationReaderParameterDataList();
        }
        
        /// <summary>
        /// The writer returned here is the type that Serialize casts to.
        /// </summary>
        protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
            return new XmlSerializationWriterParameterDataList();
        }
        
        /// <summary>
        /// Returns true for any reader without looking at its current element, which leaves the
        /// root check to Read12_ParameterDataList; that method throws on a wrong root.
        /// </summary>
        public override bool CanDeserialize(System.Xml.XmlReader xmlReader) {
            return true;
        }
        
        /// <summary>
        /// The cast holds only for a writer created by CreateWriter; the object is passed unchanged
        /// to Write11_ParameterDataList.
        /// </summary>
        protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
            ((XmlSerializationWriterParameterDataList)(writer)).Write11_ParameterDataList(objectToSerialize);
        }
        
        /// <summary>
        /// The cast likewise requires the reader from CreateReader. The result is null for a nil or
        /// non-element root, and a ctParameterDataList otherwise.
        /// </summary>
        protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
            return ((XmlSerializationReaderParameterDataList)(reader)).Read12_ParameterDataList();
        }
    }
}

#pragma warning restore 1591
