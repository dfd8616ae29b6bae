/*
 * Turns a tree of parameter-definition objects into XML under one shared namespace string. The
 * entry point Write22_ParameterDefList starts the document and hands the root list to
 * Write1_ctParameterDefList. Each element writer follows the same steps: handle null, check the
 * runtime type, open the element, write attributes from scalar properties, recurse into child
 * objects chosen by runtime type, then close the element. Definition, override and data types each
 * have writers that call one another, so the nesting depth of the output follows the object graph.
 * Write4_stAccess and Write16_stValueFormat turn enum values into the text used in attributes and
 * elements.
 */
namespace Zallevia.Common.Parameter {
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    
    /// <summary>
    /// Derives from XmlSerializationWriter, whose Writer property and WriteStartElement,
    /// WriteAttribute, WriteXsiType and related helpers produce the XML; this class only decides
    /// which elements and attributes appear and in what order.
    /// </summary>
    public class XmlSerializationWriterParameterDefList : XmlSerializationWriter {
        
        /// <summary>
        /// Contract shared by every element writer here: n and ns name the element, isNullable
        /// decides whether a null o becomes an explicit nil element or produces nothing, and
        /// needType decides whether an xsi:type attribute is added. With needType false the object
        /// must be exactly the declared class. All child calls in this class pass false for both
        /// flags.
        /// </summary>
        private void Write1_ctParameterDefList(string n, string ns, ctParameterDefList o, bool isNullable, bool needType) {
            // The cast to object forces a reference comparison, so an overloaded == operator on
            // the class cannot change the null test.
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without a type attribute only the exact class is accepted; an instance of a derived
            // class throws here instead of being written as if it were the base class.
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctParameterDefList))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            // The type attribute is written straight after the start tag, before any other
            // attribute or child, because XmlWriter accepts attributes only until element content
            // begins.
            if (needType) WriteXsiType("ctParameterDefList", "http://Zallevia.Common.Parameter");
            // Items holds mixed objects, and the element name comes from each item's runtime type:
            // a ctSimpleDef item becomes a SimpleType element, and a nested ctParameterDefList
            // becomes a Types element. Items are written in array order; a null array writes no
            // children.
            object[] a6 = o.Items;
            if ((a6 != null)) {
                for (int ia6 = 0; (ia6 < a6.Length); ia6++) {
                    object ai6 = a6[ia6];
                    // The is tests also match subclasses, but the called writer then rejects
                    // anything that is not the exact class, because needType is false.
                    if ((ai6 is ctComplexDef)) {
                        Write6_ctComplexDef("ComplexType", "http://Zallevia.Common.Parameter", ((ctComplexDef)(ai6)), false, false);
                    }
                    else {
                        if ((ai6 is ctSimpleDef)) {
                            Write7_ctSimpleDef("SimpleType", "http://Zallevia.Common.Parameter", ((ctSimpleDef)(ai6)), false, false);
                        }
                        else {
                            // A nested list recurses into this same method, so lists can hold
                            // lists to any depth.
                            if ((ai6 is ctParameterDefList)) {
                                Write1_ctParameterDefList("Types", "http://Zallevia.Common.Parameter", ((ctParameterDefList)(ai6)), false, false);
                            }
                            else {
                                if ((ai6 is ctTypeRef)) {
                                    Write17_ctTypeRef("TypeRef", "http://Zallevia.Common.Parameter", ((ctTypeRef)(ai6)), false, false);
                                }
                                else {
                                    if ((ai6 is ctArrayDef)) {
                                        Write2_ctArrayDef("ArrayType", "http://Zallevia.Common.Parameter", ((ctArrayDef)(ai6)), false, false);
                                    }
                                    else {
                                        // Null entries are skipped with no output; an entry of any
                                        // class not tested above throws.
                                        if ((ai6 != null)) {
                                            throw CreateUnknownTypeException(ai6);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an array definition: its attributes, then at most one element-type child from
        /// Item, then an optional ArrayData child.
        /// </summary>
        private void Write2_ctArrayDef(string n, string ns, ctArrayDef o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctArrayDef))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctArrayDef", "http://Zallevia.Common.Parameter");
            // Name comes straight from the string. Each optional attribute after it appears only
            // when its matching Specified flag is set, so a false flag leaves the attribute out
            // whatever the value holds.
            WriteAttribute("Name", "", ((string)(o.Name)));
            if (o.SaveSpecified) {
                // XmlConvert gives the XML Schema form regardless of culture, so a bool is written
                // as true or false in lower case.
                WriteAttribute("Save", "", System.Xml.XmlConvert.ToString(o.Save));
            }
            if (o.AccessSpecified) {
                // The Access enum is turned into text by Write4_stAccess, for example stAccess.rw
                // becomes rw.
                WriteAttribute("Access", "", this.Write4_stAccess(o.Access));
            }
            if (o.CountSpecified) {
                // Count also goes through XmlConvert, so the number has no culture-specific digit
                // grouping.
                WriteAttribute("Count", "", System.Xml.XmlConvert.ToString(o.Count));
            }
            if (o.FixedSpecified) {
                WriteAttribute("Fixed", "", System.Xml.XmlConvert.ToString(o.Fixed));
            }
            if (o.SaveSpecified) {
            }
            if (o.AccessSpecified) {
            }
            // Item is a single child whose element name depends on its runtime type. A null Item
            // writes no child, and any other class throws. Unlike the list writer, a nested
            // ctParameterDefList is not accepted here.
            if ((o.Item is ctComplexDef)) {
                Write6_ctComplexDef("ComplexType", "http://Zallevia.Common.Parameter", ((ctComplexDef)(o.Item)), false, false);
            }
            else {
                if ((o.Item is ctSimpleDef)) {
                    Write7_ctSimpleDef("SimpleType", "http://Zallevia.Common.Parameter", ((ctSimpleDef)(o.Item)), false, false);
                }
                else {
                    if ((o.Item is ctTypeRef)) {
                        Write17_ctTypeRef("TypeRef", "http://Zallevia.Common.Parameter", ((ctTypeRef)(o.Item)), false, false);
                    }
                    else {
                        // An array definition may hold another array definition, so multi-level
                        // arrays recurse through this method.
                        if ((o.Item is ctArrayDef)) {
                            Write2_ctArrayDef("ArrayType", "http://Zallevia.Common.Parameter", ((ctArrayDef)(o.Item)), false, false);
                        }
                        else {
                            if ((o.Item != null)) {
                                throw CreateUnknownTypeException(o.Item);
                            }
                        }
                    }
                }
            }
            // ArrayData is written after the Item child, so a type definition always comes before
            // data in the output. A null ArrayData adds nothing, because isNullable is false.
            this.Write15_ctArrayData("ArrayData", "http://Zallevia.Common.Parameter", ((ctArrayData)(o.ArrayData)), false, false);
            if (o.CountSpecified) {
            }
            if (o.FixedSpecified) {
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes the base parameter definition. When no type attribute was requested and the
        /// object is one of four derived classes, it forwards to that class's writer with needType
        /// true. The output keeps the element name n but gains an xsi:type attribute naming the
        /// derived class.
        /// </summary>
        private void Write3_ctParameterDef(string n, string ns, ctParameterDef o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctParameterDef))) {
                    if ((t == typeof(ctArrayDef))) {
                        Write2_ctArrayDef(n, ns, ((ctArrayDef)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctTypeRef))) {
                        Write17_ctTypeRef(n, ns, ((ctTypeRef)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctSimpleDef))) {
                        Write7_ctSimpleDef(n, ns, ((ctSimpleDef)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctComplexDef))) {
                        Write6_ctComplexDef(n, ns, ((ctComplexDef)(o)), isNullable, true);
                        return;
                    }
                    // A derived class not listed above throws rather than being written with only
                    // the base attributes.
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctParameterDef", "http://Zallevia.Common.Parameter");
            // Only the three attributes shared by all definitions are written; a plain
            // ctParameterDef has no child elements.
            WriteAttribute("Name", "", ((string)(o.Name)));
            if (o.SaveSpecified) {
                WriteAttribute("Save", "", System.Xml.XmlConvert.ToString(o.Save));
            }
            if (o.AccessSpecified) {
                WriteAttribute("Access", "", this.Write4_stAccess(o.Access));
            }
            if (o.SaveSpecified) {
            }
            if (o.AccessSpecified) {
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each named stAccess value to its XML token.
        /// </summary>
        private string Write4_stAccess(stAccess v) {
            string s = "";
            switch (v) {
                case stAccess.rw:
                    s = "rw";
                    break;
                case stAccess.r:
                    s = "r";
                    break;
                case stAccess.w:
                    s = "w";
                    break;
                default:
                    // A value outside the named members, which a cast can produce, falls back to
                    // its number. For example (stAccess)7, if 7 is none of the three members'
                    // values, is written as 7. The cast to long fits any underlying integral type.
                    s = ((long)(v)).ToString();
                    break;
            }
            return s;
        }
        
        /// <summary>
        /// Writes a value whose static type is object by comparing its exact runtime type against
        /// each known class and calling that class's writer with needType true, so the element
        /// carries an xsi:type naming its class. Because the comparisons are exact, a class not
        /// listed falls through to WriteTypedPrimitive.
        /// </summary>
        private void Write5_Object(string n, string ns, object o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                // An instance of object itself has no content. It drops to the end of the method
                // and becomes an empty element.
                if ((t == typeof(object))) {
                }
                else {
                    if ((t == typeof(ctParameterDefList))) {
                        Write1_ctParameterDefList(n, ns, ((ctParameterDefList)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctParameterDefOverride))) {
                        Write19_ctParameterDefOverride(n, ns, ((ctParameterDefOverride)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctComplexDefOverride))) {
                        Write18_ctComplexDefOverride(n, ns, ((ctComplexDefOverride)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctSimpleDefOverride))) {
                        Write21_ctSimpleDefOverride(n, ns, ((ctSimpleDefOverride)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctArrayDefOverride))) {
                        Write20_ctArrayDefOverride(n, ns, ((ctArrayDefOverride)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctParameterData))) {
                        Write13_ctParameterData(n, ns, ((ctParameterData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctSimpleData))) {
                        Write12_ctSimpleData(n, ns, ((ctSimpleData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctArrayData))) {
                        Write15_ctArrayData(n, ns, ((ctArrayData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctComplexData))) {
                        Write14_ctComplexData(n, ns, ((ctComplexData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctEnum))) {
                        Write10_ctEnum(n, ns, ((ctEnum)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctEnumEntry))) {
                        Write11_ctEnumEntry(n, ns, ((ctEnumEntry)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctValidator))) {
                        Write9_ctValidator(n, ns, ((ctValidator)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctFormula))) {
                        Write8_ctFormula(n, ns, ((ctFormula)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctParameterDef))) {
                        Write3_ctParameterDef(n, ns, ((ctParameterDef)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctArrayDef))) {
                        Write2_ctArrayDef(n, ns, ((ctArrayDef)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctTypeRef))) {
                        Write17_ctTypeRef(n, ns, ((ctTypeRef)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctSimpleDef))) {
                        Write7_ctSimpleDef(n, ns, ((ctSimpleDef)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctComplexDef))) {
                        Write6_ctComplexDef(n, ns, ((ctComplexDef)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(stAccess))) {
                        // Enums have no element writer of their own, so the element is built
                        // directly on Writer, with xsi:type and the enum token as its text. For
                        // example stAccess.r becomes an element named n with type stAccess and
                        // text r.
                        Writer.WriteStartElement(n, ns);
                        WriteXsiType("stAccess", "http://Zallevia.Common.Parameter");
                        Writer.WriteString(Write4_stAccess(((stAccess)(o))));
                        Writer.WriteEndElement();
                        return;
                    }
                    // Same direct construction for stValueFormat, with its token taken from
                    // Write16_stValueFormat.
                    if ((t == typeof(stValueFormat))) {
                        Writer.WriteStartElement(n, ns);
                        WriteXsiType("stValueFormat", "http://Zallevia.Common.Parameter");
                        Writer.WriteString(Write16_stValueFormat(((stValueFormat)(o))));
                        Writer.WriteEndElement();
                        return;
                    }
                    // Any other value, such as an int or a string, is left to the base class's
                    // WriteTypedPrimitive. The last argument asks it to add a type attribute.
                    WriteTypedPrimitive(n, ns, o, true);
                    return;
                }
            }
            // Reached when needType was passed in true, or when the runtime type is exactly
            // object.
            WriteStartElement(n, ns, o);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a complex definition: attributes, then the member definitions from Items in array
        /// order, then an optional ComplexData child.
        /// </summary>
        private void Write6_ctComplexDef(string n, string ns, ctComplexDef o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctComplexDef))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctComplexDef", "http://Zallevia.Common.Parameter");
            // All attributes, including Fixed, are written before the member loop, because
            // XmlWriter rejects attributes once child elements have started.
            WriteAttribute("Name", "", ((string)(o.Name)));
            if (o.SaveSpecified) {
                WriteAttribute("Save", "", System.Xml.XmlConvert.ToString(o.Save));
            }
            if (o.AccessSpecified) {
                WriteAttribute("Access", "", this.Write4_stAccess(o.Access));
            }
            if (o.FixedSpecified) {
                WriteAttribute("Fixed", "", System.Xml.XmlConvert.ToString(o.Fixed));
            }
            if (o.SaveSpecified) {
            }
            if (o.AccessSpecified) {
            }
            // Items is typed as ctParameterDef[], but only the four kinds tested below are
            // written. Null entries are skipped and any other runtime class throws.
            ctParameterDef[] a21 = o.Items;
            if ((a21 != null)) {
                for (int ia21 = 0; (ia21 < a21.Length); ia21++) {
                    ctParameterDef ai21 = a21[ia21];
                    // A complex member recurses into this method, so complex definitions can nest
                    // to any depth.
                    if ((ai21 is ctComplexDef)) {
                        Write6_ctComplexDef("ComplexType", "http://Zallevia.Common.Parameter", ((ctComplexDef)(ai21)), false, false);
                    }
                    else {
                        if ((ai21 is ctSimpleDef)) {
                            Write7_ctSimpleDef("SimpleType", "http://Zallevia.Common.Parameter", ((ctSimpleDef)(ai21)), false, false);
                        }
                        else {
                            if ((ai21 is ctTypeRef)) {
                                Write17_ctTypeRef("TypeRef", "http://Zallevia.Common.Parameter", ((ctTypeRef)(ai21)), false, false);
                            }
                            else {
                                if ((ai21 is ctArrayDef)) {
                                    Write2_ctArrayDef("ArrayType", "http://Zallevia.Common.Parameter", ((ctArrayDef)(ai21)), false, false);
                                }
                                else {
                                    if ((ai21 != null)) {
                                        throw CreateUnknownTypeException(ai21);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // ComplexData follows all member definitions. A null value writes nothing, because
            // isNullable is false.
            this.Write14_ctComplexData("ComplexData", "http://Zallevia.Common.Parameter", ((ctComplexData)(o.ComplexData)), false, false);
            if (o.FixedSpecified) {
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a simple definition. Attributes come first, then the Formula and Validator lists,
        /// then an optional Enum and an optional SimpleData child, in that order.
        /// </summary>
        private void Write7_ctSimpleDef(string n, string ns, ctSimpleDef o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctSimpleDef))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctSimpleDef", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            if (o.SaveSpecified) {
                WriteAttribute("Save", "", System.Xml.XmlConvert.ToString(o.Save));
            }
            if (o.AccessSpecified) {
                WriteAttribute("Access", "", this.Write4_stAccess(o.Access));
            }
            // Type, Value and ValuePattern are strings with no Specified flag, so they are written
            // whenever they are set.
            WriteAttribute("Type", "", ((string)(o.Type)));
            WriteAttribute("Value", "", ((string)(o.Value)));
            if (o.ValueFormatSpecified) {
                // The value format goes through Write16_stValueFormat, for example
                // stValueFormat.Hex is written as Hex.
                WriteAttribute("ValueFormat", "", this.Write16_stValueFormat(o.ValueFormat));
            }
            WriteAttribute("ValuePattern", "", ((string)(o.ValuePattern)));
            if (o.UndoSpecified) {
                WriteAttribute("Undo", "", System.Xml.XmlConvert.ToString(o.Undo));
            }
            if (o.SaveSpecified) {
            }
            if (o.AccessSpecified) {
            }
            // Each formula becomes its own Formula element directly inside this element, with no
            // wrapping list element. A null array writes none, and a null entry writes nothing
            // because isNullable is false.
            ctFormula[] a25 = o.Formula;
            if ((a25 != null)) {
                for (int ia25 = 0; (ia25 < a25.Length); ia25++) {
                    Write8_ctFormula("Formula", "http://Zallevia.Common.Parameter", a25[ia25], false, false);
                }
            }
            // Validators are written after all formulas; swapping these two loops would change the
            // element order in the output.
            ctValidator[] a27 = o.Validator;
            if ((a27 != null)) {
                for (int ia27 = 0; (ia27 < a27.Length); ia27++) {
                    Write9_ctValidator("Validator", "http://Zallevia.Common.Parameter", a27[ia27], false, false);
                }
            }
            // Enum and SimpleData are single optional children; a null value for either writes
            // nothing.
            this.Write10_ctEnum("Enum", "http://Zallevia.Common.Parameter", ((ctEnum)(o.Enum)), false, false);
            this.Write12_ctSimpleData("SimpleData", "http://Zallevia.Common.Parameter", ((ctSimpleData)(o.SimpleData)), false, false);
            if (o.ValueFormatSpecified) {
            }
            if (o.UndoSpecified) {
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a formula as an empty element whose only content is its Expression attribute.
        /// </summary>
        private void Write8_ctFormula(string n, string ns, ctFormula o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctFormula))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctFormula", "http://Zallevia.Common.Parameter");
            WriteAttribute("Expression", "", ((string)(o.Expression)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a validator as an empty element with three string attributes; Enable is written
        /// as text, not converted from a bool.
        /// </summary>
        private void Write9_ctValidator(string n, string ns, ctValidator o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctValidator))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctValidator", "http://Zallevia.Common.Parameter");
            WriteAttribute("Expression", "", ((string)(o.Expression)));
            WriteAttribute("Enable", "", ((string)(o.Enable)));
            WriteAttribute("Message", "", ((string)(o.Message)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an enumeration definition: an optional Flags attribute and one Item element for
        /// each entry.
        /// </summary>
        private void Write10_ctEnum(string n, string ns, ctEnum o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctEnum))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctEnum", "http://Zallevia.Common.Parameter");
            // Flags is written only when it is false. A true value is left out of the output
            // entirely.
            if ((o.Flags != true)) {
                WriteAttribute("Flags", "", System.Xml.XmlConvert.ToString(o.Flags));
            }
            ctEnumEntry[] a33 = o.Item;
            if ((a33 != null)) {
                for (int ia33 = 0; (ia33 < a33.Length); ia33++) {
                    // Entries keep their array order and all use the element name Item.
                    Write11_ctEnumEntry("Item", "http://Zallevia.Common.Parameter", a33[ia33], false, false);
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Each enumeration entry is an empty element carrying its Text and Value strings.
        /// </summary>
        private void Write11_ctEnumEntry(string n, string ns, ctEnumEntry o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctEnumEntry))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctEnumEntry", "http://Zallevia.Common.Parameter");
            WriteAttribute("Text", "", ((string)(o.Text)));
            WriteAttribute("Value", "", ((string)(o.Value)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Simple data writes Name, Value and Type as attributes, in that order, and has no
        /// children.
        /// </summary>
        private void Write12_ctSimpleData(string n, string ns, ctSimpleData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctSimpleData))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctSimpleData", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            WriteAttribute("Value", "", ((string)(o.Value)));
            WriteAttribute("Type", "", ((string)(o.Type)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base data writer. It forwards exact derived data classes to their own writers with
        /// needType true, as Write3_ctParameterDef does for definitions. An unlisted subclass
        /// throws, and a plain instance gets only its Name attribute.
        /// </summary>
        private void Write13_ctParameterData(string n, string ns, ctParameterData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctParameterData))) {
                    if ((t == typeof(ctSimpleData))) {
                        Write12_ctSimpleData(n, ns, ((ctSimpleData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctArrayData))) {
                        Write15_ctArrayData(n, ns, ((ctArrayData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctComplexData))) {
                        Write14_ctComplexData(n, ns, ((ctComplexData)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctParameterData", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes complex data: the Name attribute, then each child data item as a SimpleData,
        /// ComplexData or ArrayData element according to its runtime type.
        /// </summary>
        private void Write14_ctComplexData(string n, string ns, ctComplexData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctComplexData))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctComplexData", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            // Nested complex and array data recurse back into this method and Write15_ctArrayData,
            // so data trees of any depth are written in array order. Null items are skipped and
            // other classes throw.
            ctParameterData[] a41 = o.Items;
            if ((a41 != null)) {
                for (int ia41 = 0; (ia41 < a41.Length); ia41++) {
                    ctParameterData ai41 = a41[ia41];
                    if ((ai41 is ctSimpleData)) {
                        Write12_ctSimpleData("SimpleData", "http://Zallevia.Common.Parameter", ((ctSimpleData)(ai41)), false, false);
                    }
                    else {
                        if ((ai41 is ctComplexData)) {
                            Write14_ctComplexData("ComplexData", "http://Zallevia.Common.Parameter", ((ctComplexData)(ai41)), false, false);
                        }
                        else {
                            if ((ai41 is ctArrayData)) {
                                Write15_ctArrayData("ArrayData", "http://Zallevia.Common.Parameter", ((ctArrayData)(ai41)), false, false);
                            }
                            else {
                                if ((ai41 != null)) {
                                    throw CreateUnknownTypeException(ai41);
                                }
                            }
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Array data uses the same child dispatch as complex data and differs only in its element
        /// and type names. An array of arrays or an array of complex values nests through this
        /// mutual recursion.
        /// </summary>
        private void Write15_ctArrayData(string n, string ns, ctArrayData o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctArrayData))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctArrayData", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            ctParameterData[] a46 = o.Items;
            if ((a46 != null)) {
                for (int ia46 = 0; (ia46 < a46.Length); ia46++) {
                    ctParameterData ai46 = a46[ia46];
                    if ((ai46 is ctSimpleData)) {
                        Write12_ctSimpleData("SimpleData", "http://Zallevia.Common.Parameter", ((ctSimpleData)(ai46)), false, false);
                    }
                    else {
                        if ((ai46 is ctComplexData)) {
                            Write14_ctComplexData("ComplexData", "http://Zallevia.Common.Parameter", ((ctComplexData)(ai46)), false, false);
                        }
                        else {
                            if ((ai46 is ctArrayData)) {
                                Write15_ctArrayData("ArrayData", "http://Zallevia.Common.Parameter", ((ctArrayData)(ai46)), false, false);
                            }
                            else {
                                if ((ai46 != null)) {
                                    throw CreateUnknownTypeException(ai46);
                                }
                            }
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Same scheme as Write4_stAccess: the four named formats map to their names, and any other
        /// value maps to its number, so an out-of-range cast value is written as digits.
        /// </summary>
        private string Write16_stValueFormat(stValueFormat v) {
            string s = "";
            switch (v) {
                case stValueFormat.Bin:
                    s = "Bin";
                    break;
                case stValueFormat.Oct:
                    s = "Oct";
                    break;
                case stValueFormat.Dec:
                    s = "Dec";
                    break;
                case stValueFormat.Hex:
                    s = "Hex";
                    break;
                default:
                    s = ((long)(v)).ToString();
                    break;
            }
            return s;
        }
        
        /// <summary>
        /// Writes a type reference: the common attributes plus the referenced Type name, then up to
        /// two children, an override from Item and data from Item1, in that order.
        /// </summary>
        private void Write17_ctTypeRef(string n, string ns, ctTypeRef o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctTypeRef))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctTypeRef", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            if (o.SaveSpecified) {
                WriteAttribute("Save", "", System.Xml.XmlConvert.ToString(o.Save));
            }
            if (o.AccessSpecified) {
                WriteAttribute("Access", "", this.Write4_stAccess(o.Access));
            }
            WriteAttribute("Type", "", ((string)(o.Type)));
            if (o.SaveSpecified) {
            }
            if (o.AccessSpecified) {
            }
            // Item accepts only override classes. They are written under the same element names,
            // ComplexType, SimpleType and ArrayType, that the definition writers use, so the
            // element name alone does not show which class produced it.
            if ((o.Item is ctComplexDefOverride)) {
                Write18_ctComplexDefOverride("ComplexType", "http://Zallevia.Common.Parameter", ((ctComplexDefOverride)(o.Item)), false, false);
            }
            else {
                if ((o.Item is ctSimpleDefOverride)) {
                    Write21_ctSimpleDefOverride("SimpleType", "http://Zallevia.Common.Parameter", ((ctSimpleDefOverride)(o.Item)), false, false);
                }
                else {
                    if ((o.Item is ctArrayDefOverride)) {
                        Write20_ctArrayDefOverride("ArrayType", "http://Zallevia.Common.Parameter", ((ctArrayDefOverride)(o.Item)), false, false);
                    }
                    else {
                        if ((o.Item != null)) {
                            throw CreateUnknownTypeException(o.Item);
                        }
                    }
                }
            }
            // Item1 holds data and is handled separately from Item; either or both may be null,
            // and a null one writes nothing.
            if ((o.Item1 is ctSimpleData)) {
                Write12_ctSimpleData("SimpleData", "http://Zallevia.Common.Parameter", ((ctSimpleData)(o.Item1)), false, false);
            }
            else {
                if ((o.Item1 is ctComplexData)) {
                    Write14_ctComplexData("ComplexData", "http://Zallevia.Common.Parameter", ((ctComplexData)(o.Item1)), false, false);
                }
                else {
                    if ((o.Item1 is ctArrayData)) {
                        Write15_ctArrayData("ArrayData", "http://Zallevia.Common.Parameter", ((ctArrayData)(o.Item1)), false, false);
                    }
                    else {
                        if ((o.Item1 != null)) {
                            throw CreateUnknownTypeException(o.Item1);
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an override of a complex type: the Name attribute, then each nested override
        /// according to its runtime type.
        /// </summary>
        private void Write18_ctComplexDefOverride(string n, string ns, ctComplexDefOverride o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctComplexDefOverride))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctComplexDefOverride", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            // Nested complex overrides recurse into this method. Null entries are skipped and any
            // other class throws.
            ctParameterDefOverride[] a54 = o.Items;
            if ((a54 != null)) {
                for (int ia54 = 0; (ia54 < a54.Length); ia54++) {
                    ctParameterDefOverride ai54 = a54[ia54];
                    if ((ai54 is ctComplexDefOverride)) {
                        Write18_ctComplexDefOverride("ComplexType", "http://Zallevia.Common.Parameter", ((ctComplexDefOverride)(ai54)), false, false);
                    }
                    else {
                        if ((ai54 is ctSimpleDefOverride)) {
                            Write21_ctSimpleDefOverride("SimpleType", "http://Zallevia.Common.Parameter", ((ctSimpleDefOverride)(ai54)), false, false);
                        }
                        else {
                            if ((ai54 is ctArrayDefOverride)) {
                                Write20_ctArrayDefOverride("ArrayType", "http://Zallevia.Common.Parameter", ((ctArrayDefOverride)(ai54)), false, false);
                            }
                            else {
                                if ((ai54 != null)) {
                                    throw CreateUnknownTypeException(ai54);
                                }
                            }
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base override writer. It forwards exact derived override classes with needType true; a
        /// plain instance gets only its Name attribute.
        /// </summary>
        private void Write19_ctParameterDefOverride(string n, string ns, ctParameterDefOverride o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctParameterDefOverride))) {
                    if ((t == typeof(ctComplexDefOverride))) {
                        Write18_ctComplexDefOverride(n, ns, ((ctComplexDefOverride)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctSimpleDefOverride))) {
                        Write21_ctSimpleDefOverride(n, ns, ((ctSimpleDefOverride)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctArrayDefOverride))) {
                        Write20_ctArrayDefOverride(n, ns, ((ctArrayDefOverride)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctParameterDefOverride", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// An array override has a Name attribute and at most one nested override child from Item.
        /// That child may itself be an array override, which recurses here.
        /// </summary>
        private void Write20_ctArrayDefOverride(string n, string ns, ctArrayDefOverride o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctArrayDefOverride))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctArrayDefOverride", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            if ((o.Item is ctComplexDefOverride)) {
                Write18_ctComplexDefOverride("ComplexType", "http://Zallevia.Common.Parameter", ((ctComplexDefOverride)(o.Item)), false, false);
            }
            else {
                if ((o.Item is ctSimpleDefOverride)) {
                    Write21_ctSimpleDefOverride("SimpleType", "http://Zallevia.Common.Parameter", ((ctSimpleDefOverride)(o.Item)), false, false);
                }
                else {
                    if ((o.Item is ctArrayDefOverride)) {
                        Write20_ctArrayDefOverride("ArrayType", "http://Zallevia.Common.Parameter", ((ctArrayDefOverride)(o.Item)), false, false);
                    }
                    else {
                        if ((o.Item != null)) {
                            throw CreateUnknownTypeException(o.Item);
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// A simple override writes Name, Value and an optional Undo, then Formula and Validator
        /// lists using the same element names and order as Write7_ctSimpleDef.
        /// </summary>
        private void Write21_ctSimpleDefOverride(string n, string ns, ctSimpleDefOverride o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t != typeof(ctSimpleDefOverride))) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctSimpleDefOverride", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            WriteAttribute("Value", "", ((string)(o.Value)));
            // Undo appears only when UndoSpecified is set, as with the Specified flags on
            // definitions.
            if (o.UndoSpecified) {
                WriteAttribute("Undo", "", System.Xml.XmlConvert.ToString(o.Undo));
            }
            ctFormula[] a61 = o.Formula;
            if ((a61 != null)) {
                for (int ia61 = 0; (ia61 < a61.Length); ia61++) {
                    Write8_ctFormula("Formula", "http://Zallevia.Common.Parameter", a61[ia61], false, false);
                }
            }
            ctValidator[] a63 = o.Validator;
            if ((a63 != null)) {
                for (int ia63 = 0; (ia63 < a63.Length); ia63++) {
                    Write9_ctValidator("Validator", "http://Zallevia.Common.Parameter", a63[ia63], false, false);
                }
            }
            if (o.UndoSpecified) {
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// XmlSerializationWriter requires this override. It is empty because this writer registers
        /// no callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Public entry point: starts the document, writes the root element ParameterDefList, and
        /// sends the whole tree down through Write1_ctParameterDefList.
        /// </summary>
        public void Write22_ParameterDefList(object o) {
            WriteStartDocument();
            // A null root still produces a document, made of a single nil ParameterDefList
            // element.
            if ((o == null)) {
                WriteNullTagLiteral("ParameterDefList", "http://Zallevia.Common.Parameter");
                return;
            }
            // Called after the null check, so the nil path above returns without reaching it.
            TopLevelElement();
            // The cast throws InvalidCastException for any non-null argument that is not a
            // ctParameterDefList. needType false then also rejects subclasses, so only an exact
            // ctParameterDefList is written, and with no type attribute.
            Write1_ctParameterDefList("ParameterDefList", "http://Zallevia.Common.Parameter", ((ctParameterDefList)(o)), true, false);
        }
    }
}
