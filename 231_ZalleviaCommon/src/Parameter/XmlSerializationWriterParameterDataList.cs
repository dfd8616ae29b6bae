/*
 * Writes a ctParameterDataList tree as XML in the parameter namespace used throughout, with one
 * writer method for each data type. Write11_ParameterDataList is the entry point: it starts the
 * document and hands the root to Write1_ctParameterDataList, and from there the container writers
 * recurse into their children. Each writer follows one sequence: null handling, a runtime type
 * check, the start element, an optional xsi:type, the attributes, the children and the end
 * element. The writers for base types pass known derived types on by exact runtime type with
 * needType set, and that is the only path that emits xsi:type.
 */
namespace Zallevia.Common.Parameter {
    using System.Xml.Serialization;
    
    
    public class XmlSerializationWriterParameterDataList : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Writes the root list. Each item chooses its element by runtime type: the full forms
        /// SimpleData, ComplexData and ArrayData, or the compact forms S, C and A. The root list is
        /// the only container where both forms can be mixed.
        /// </summary>
        private void Write1_ctParameterDataList(string n, string ns, ctParameterDataList o, bool isNullable, bool needType) {
            // A null object writes a nil element only when isNullable is true; every child call
            // passes false, so null children produce no output.
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // When needType is false the object must be exactly this type; a subclass throws,
            // because only the base-type writers add xsi:type.
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(ctParameterDataList))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            // The xsi:type marker appears only when a base-type writer passed the object on.
            if (needType) WriteXsiType("ctParameterDataList", "http://Zallevia.Common.Parameter");
            object[] a_0 = ((object[])(o.Items));
            // Null Items, as SaveData produces when nothing is saveable, gives an empty root
            // element.
            if ((object)(a_0) != null) {
                for (int ia = 0; ia < a_0.Length; ia++) {
                    object ai = ((object)(a_0[ia]));
                    // The first matching 'is' test wins, so the order of these tests decides which
                    // writer gets an object that matches more than one type.
                    if ((object)(ai) is ctSimpleData) {
                        Write9_ctSimpleData("SimpleData", "http://Zallevia.Common.Parameter", ((ctSimpleData)(ai)), false, false);
                    }
                    else if ((object)(ai) is ctCompactSimpleData) {
                        Write6_ctCompactSimpleData("S", "http://Zallevia.Common.Parameter", ((ctCompactSimpleData)(ai)), false, false);
                    }
                    else if ((object)(ai) is ctComplexData) {
                        Write10_ctComplexData("ComplexData", "http://Zallevia.Common.Parameter", ((ctComplexData)(ai)), false, false);
                    }
                    else if ((object)(ai) is ctArrayData) {
                        Write7_ctArrayData("ArrayData", "http://Zallevia.Common.Parameter", ((ctArrayData)(ai)), false, false);
                    }
                    else if ((object)(ai) is ctCompactComplexData) {
                        Write5_ctCompactComplexData("C", "http://Zallevia.Common.Parameter", ((ctCompactComplexData)(ai)), false, false);
                    }
                    else if ((object)(ai) is ctCompactArrayData) {
                        Write2_ctCompactArrayData("A", "http://Zallevia.Common.Parameter", ((ctCompactArrayData)(ai)), false, false);
                    }
                    else {
                        // A non-null item of an unlisted type throws; a null item is skipped.
                        if ((object)(ai) != null) {
                            throw CreateUnknownTypeException(((object)(ai)));
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Compact array: writes the N attribute, then children restricted to the compact forms; a
        /// full-form child throws as an unknown type.
        /// </summary>
        private void Write2_ctCompactArrayData(string n, string ns, ctCompactArrayData o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(ctCompactArrayData))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("ctCompactArrayData", "http://Zallevia.Common.Parameter");
            WriteAttribute("N", "", ((string)(o.N)));
            // Items is typed as ctCompactData[], so full-form data cannot appear here except
            // through the throwing branch.
            ctCompactData[] a_1 = ((ctCompactData[])(o.Items));
            if ((object)(a_1) != null) {
                for (int ia = 0; ia < a_1.Length; ia++) {
                    ctCompactData ai = ((ctCompactData)(a_1[ia]));
                    if ((object)(ai) is ctCompactSimpleData) {
                        Write6_ctCompactSimpleData("S", "http://Zallevia.Common.Parameter", ((ctCompactSimpleData)(ai)), false, false);
                    }
                    else if ((object)(ai) is ctCompactComplexData) {
                        Write5_ctCompactComplexData("C", "http://Zallevia.Common.Parameter", ((ctCompactComplexData)(ai)), false, false);
                    }
                    else if ((object)(ai) is ctCompactArrayData) {
                        // Nested compact arrays recurse, so nesting depth follows the data.
                        Write2_ctCompactArrayData("A", "http://Zallevia.Common.Parameter", ((ctCompactArrayData)(ai)), false, false);
                    }
                    else {
                        if ((object)(ai) != null) {
                            throw CreateUnknownTypeException(((object)(ai)));
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base compact writer: each known derived type is passed on by exact runtime type to its
        /// own writer with needType true, so the output carries xsi:type. An exact ctCompactData
        /// instance writes only its N attribute.
        /// </summary>
        private void Write3_ctCompactData(string n, string ns, ctCompactData o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(ctCompactData))) {
                }
                else {
                    // The exact type comparison means a subclass of a listed derived type falls
                    // through to the throw.
                    if ((t == typeof(ctCompactArrayData))) {
                        Write2_ctCompactArrayData(n, ns, ((ctCompactArrayData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctCompactSimpleData))) {
                        Write6_ctCompactSimpleData(n, ns, ((ctCompactSimpleData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctCompactComplexData))) {
                        Write5_ctCompactComplexData(n, ns, ((ctCompactComplexData)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("ctCompactData", "http://Zallevia.Common.Parameter");
            WriteAttribute("N", "", ((string)(o.N)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writer for values typed as object: exact matches of the known data types go to their
        /// writers with xsi:type.
        /// </summary>
        private void Write4_Object(string n, string ns, object o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(object))) {
                }
                else {
                    if ((t == typeof(ctParameterDataList))) {
                        Write1_ctParameterDataList(n, ns, ((ctParameterDataList)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctParameterData))) {
                        Write8_ctParameterData(n, ns, ((ctParameterData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctArrayData))) {
                        Write7_ctArrayData(n, ns, ((ctArrayData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctComplexData))) {
                        Write10_ctComplexData(n, ns, ((ctComplexData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctSimpleData))) {
                        Write9_ctSimpleData(n, ns, ((ctSimpleData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctCompactData))) {
                        Write3_ctCompactData(n, ns, ((ctCompactData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctCompactArrayData))) {
                        Write2_ctCompactArrayData(n, ns, ((ctCompactArrayData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctCompactSimpleData))) {
                        Write6_ctCompactSimpleData(n, ns, ((ctCompactSimpleData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctCompactComplexData))) {
                        Write5_ctCompactComplexData(n, ns, ((ctCompactComplexData)(o)), isNullable, true);
                        return;
                    }
                    // Any other non-object type trips a debug assertion and is then written as a
                    // typed primitive.
                    System.Diagnostics.Debug.Assert(false, "Incorrect use of anyType");
                    WriteTypedPrimitive(n, ns, o, true);
                    return;
                }
            }
            // A plain object instance becomes an empty element with no attributes.
            WriteStartElement(n, ns, o, false, null);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Compact complex entry: the same child rules as the compact array, written under element
        /// C.
        /// </summary>
        private void Write5_ctCompactComplexData(string n, string ns, ctCompactComplexData o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(ctCompactComplexData))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("ctCompactComplexData", "http://Zallevia.Common.Parameter");
            WriteAttribute("N", "", ((string)(o.N)));
            ctCompactData[] a_3 = ((ctCompactData[])(o.Items));
            if ((object)(a_3) != null) {
                for (int ia = 0; ia < a_3.Length; ia++) {
                    ctCompactData ai = ((ctCompactData)(a_3[ia]));
                    if ((object)(ai) is ctCompactSimpleData) {
                        Write6_ctCompactSimpleData("S", "http://Zallevia.Common.Parameter", ((ctCompactSimpleData)(ai)), false, false);
                    }
                    else if ((object)(ai) is ctCompactComplexData) {
                        Write5_ctCompactComplexData("C", "http://Zallevia.Common.Parameter", ((ctCompactComplexData)(ai)), false, false);
                    }
                    else if ((object)(ai) is ctCompactArrayData) {
                        Write2_ctCompactArrayData("A", "http://Zallevia.Common.Parameter", ((ctCompactArrayData)(ai)), false, false);
                    }
                    else {
                        if ((object)(ai) != null) {
                            throw CreateUnknownTypeException(((object)(ai)));
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Compact leaf with N, V and T attributes, the short counterparts of Name, Value and Type
        /// in the full form.
        /// </summary>
        private void Write6_ctCompactSimpleData(string n, string ns, ctCompactSimpleData o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(ctCompactSimpleData))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("ctCompactSimpleData", "http://Zallevia.Common.Parameter");
            WriteAttribute("N", "", ((string)(o.N)));
            WriteAttribute("V", "", ((string)(o.V)));
            WriteAttribute("T", "", ((string)(o.T)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Full array entry: writes the Name attribute, then accepts only full-form children;
        /// compact children throw.
        /// </summary>
        private void Write7_ctArrayData(string n, string ns, ctArrayData o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(ctArrayData))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("ctArrayData", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            // Children are written in array order, so element order in the XML matches Items.
            ctParameterData[] a_7 = ((ctParameterData[])(o.Items));
            if ((object)(a_7) != null) {
                for (int ia = 0; ia < a_7.Length; ia++) {
                    ctParameterData ai = ((ctParameterData)(a_7[ia]));
                    if ((object)(ai) is ctSimpleData) {
                        Write9_ctSimpleData("SimpleData", "http://Zallevia.Common.Parameter", ((ctSimpleData)(ai)), false, false);
                    }
                    else if ((object)(ai) is ctComplexData) {
                        Write10_ctComplexData("ComplexData", "http://Zallevia.Common.Parameter", ((ctComplexData)(ai)), false, false);
                    }
                    else if ((object)(ai) is ctArrayData) {
                        Write7_ctArrayData("ArrayData", "http://Zallevia.Common.Parameter", ((ctArrayData)(ai)), false, false);
                    }
                    else {
                        if ((object)(ai) != null) {
                            throw CreateUnknownTypeException(((object)(ai)));
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Base full-form writer: an exact ctParameterData writes only its Name, the three full
        /// derived types are passed on with xsi:type, and any other subtype throws.
        /// </summary>
        private void Write8_ctParameterData(string n, string ns, ctParameterData o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(ctParameterData))) {
                }
                else {
                    if ((t == typeof(ctArrayData))) {
                        Write7_ctArrayData(n, ns, ((ctArrayData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctComplexData))) {
                        Write10_ctComplexData(n, ns, ((ctComplexData)(o)), isNullable, true);
                        return;
                    }
                    if ((t == typeof(ctSimpleData))) {
                        Write9_ctSimpleData(n, ns, ((ctSimpleData)(o)), isNullable, true);
                        return;
                    }
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("ctParameterData", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Full leaf writing Name, Value and Type as attributes, with no child content.
        /// </summary>
        private void Write9_ctSimpleData(string n, string ns, ctSimpleData o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(ctSimpleData))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("ctSimpleData", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            WriteAttribute("Value", "", ((string)(o.Value)));
            WriteAttribute("Type", "", ((string)(o.Type)));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Full complex entry: writes Name and then its full-form children recursively, with the
        /// same child rules as ArrayData.
        /// </summary>
        private void Write10_ctComplexData(string n, string ns, ctComplexData o, bool isNullable, bool needType) {
            if ((object)(o) == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if ((t == typeof(ctComplexData))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o, false, null);
            if (needType) WriteXsiType("ctComplexData", "http://Zallevia.Common.Parameter");
            WriteAttribute("Name", "", ((string)(o.Name)));
            ctParameterData[] a_14 = ((ctParameterData[])(o.Items));
            if ((object)(a_14) != null) {
                for (int ia = 0; ia < a_14.Length; ia++) {
                    ctParameterData ai = ((ctParameterData)(a_14[ia]));
                    if ((object)(ai) is ctSimpleData) {
                        Write9_ctSimpleData("SimpleData", "http://Zallevia.Common.Parameter", ((ctSimpleData)(ai)), false, false);
                    }
                    else if ((object)(ai) is ctComplexData) {
                        Write10_ctComplexData("ComplexData", "http://Zallevia.Common.Parameter", ((ctComplexData)(ai)), false, false);
                    }
                    else if ((object)(ai) is ctArrayData) {
                        Write7_ctArrayData("ArrayData", "http://Zallevia.Common.Parameter", ((ctArrayData)(ai)), false, false);
                    }
                    else {
                        if ((object)(ai) != null) {
                            throw CreateUnknownTypeException(((object)(ai)));
                        }
                    }
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Required override of the abstract base member; no callbacks are registered.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Entry point: starts the document and writes a nil ParameterDataList element for null
        /// input.
        /// </summary>
        public void Write11_ParameterDataList(object o) {
            WriteStartDocument();
            if ((object)(o) == null) {
                WriteNullTagLiteral("ParameterDataList", "http://Zallevia.Common.Parameter");
                return;
            }
            // Marks the next element as the document's top-level element before the root is
            // written.
            TopLevelElement();
            // isNullable true and needType false, so the root must be exactly ctParameterDataList
            // and a subclass throws.
            Write1_ctParameterDataList("ParameterDataList", "http://Zallevia.Common.Parameter", ((ctParameterDataList)(o)), true, false);
        }
    }
}
