/*
 * Turns an in-memory TCIObjects tree into XML by walking it recursively, with one private writer
 * method per type. Each method opens an element, writes that type's attributes, then writes each
 * child element by calling the writer chosen from the child's runtime type. Control enters only
 * through Write24_CIObjects, which starts the document and hands the root to Write23_TCIObjects.
 * From there, firmware definitions, parameter definitions, overrides and data values call one
 * another, and themselves, to whatever depth the objects nest. The root and firmware-definition
 * elements use the CIObjects XML namespace, every parameter element uses the Common.Parameter
 * namespace, and all attributes are unqualified.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.CIObjects {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.Xml;
    
    
    /// <remarks/>
    public class XmlSerializationWriterCIObjects : System.Xml.Serialization.XmlSerializationWriter {
        
        /// <summary>
        /// Public entry point. A null root still yields a document, consisting of a single nil
        /// CIObjects element in the CIObjects namespace. A non-null argument is cast to TCIObjects,
        /// so an object of any other type fails at that cast before any element is written. The
        /// root is passed as nullable and with needType false, so its runtime type must be exactly
        /// TCIObjects.
        /// </summary>
        public void Write24_CIObjects(object o) {
            this.WriteStartDocument();
            if ((o == null)) {
                this.WriteNullTagLiteral(@"CIObjects", @"http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects");
                return;
            }
            this.TopLevelElement();
            this.Write23_TCIObjects(@"CIObjects", @"http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects", ((TCIObjects)(o)), true, false);
        }
        
        /// <summary>
        /// Writes one TCIObjects element named n in namespace ns. A null object produces a nil tag
        /// only when isNullable is true; otherwise it produces nothing at all. Every writer below
        /// starts with this same null and type check.
        /// </summary>
        private void Write23_TCIObjects(string n, string ns, TCIObjects o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            // With needType false, the runtime type must equal the declared type exactly, so an
            // instance of a derived class throws here instead of being written.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(TCIObjects))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            // With needType true, an xsi:type attribute is written straight after the start tag,
            // ahead of the member attributes. This lets a reader recognise the actual type behind
            // an element whose name belongs to a base type.
            if ((needType == true)) {
                this.WriteXsiType(@"TCIObjects", @"http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects");
            }
            // WriteAttribute skips a null string value, so a TCIObjects with no Description gets
            // no Description attribute at all.
            this.WriteAttribute(@"Description", @"", ((string)(o.@Description)));
            // Each entry becomes a sibling FirmwareDefinitions element directly inside the root,
            // with no wrapper. A null array writes nothing, and because isNullable is false a null
            // entry is skipped rather than written as nil. Example: three entries with the middle
            // one null give two FirmwareDefinitions children.
            ctFirmwareDefinitions[] a0 = ((ctFirmwareDefinitions[])(o.@FirmwareDefinitions));
            if ((a0 != null)) {
                int ca0 = 0;
                for (ca0 = 0; (ca0 < a0.Length); ca0 = (ca0 + 1)) {
                    this.Write22_ctFirmwareDefinitions(@"FirmwareDefinitions", @"http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects", ((ctFirmwareDefinitions)(a0[ca0])), false, false);
                    ;
                }
            }
            // Closes the element opened above. All attributes and child elements must be written
            // between the start and end calls, which is what nests the children.
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one ctFirmwareDefinitions element: the DeviceFirmwareVersion attribute, then its
        /// Items in array order. Within this class, only Write21_ctParameterDefList passes needType
        /// true. In that case the element keeps the name chosen by the caller and gains an xsi:type
        /// naming ctFirmwareDefinitions.
        /// </summary>
        private void Write22_ctFirmwareDefinitions(string n, string ns, ctFirmwareDefinitions o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(ctFirmwareDefinitions))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctFirmwareDefinitions", @"http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects");
            }
            this.WriteAttribute(@"DeviceFirmwareVersion", @"", ((string)(o.@DeviceFirmwareVersion)));
            // Items is an untyped array, so each entry's element name comes from its runtime type:
            // ArrayType, TypeRef, ComplexType, SimpleType or Types, all in the Parameter
            // namespace. The type tests run in this order and the first match wins. An entry
            // matching none of them throws, and a null entry is skipped.
            object[] a0 = ((object[])(o.@Items));
            if ((a0 != null)) {
                int ca0 = 0;
                for (ca0 = 0; (ca0 < a0.Length); ca0 = (ca0 + 1)) {
                    object ia0 = a0[ca0];
                    if ((ia0 != null)) {
                        if ((ia0 is Zallevia.Common.Parameter.ctArrayDef)) {
                            this.Write18_ctArrayDef(@"ArrayType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctArrayDef)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctTypeRef)) {
                            this.Write17_ctTypeRef(@"TypeRef", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctTypeRef)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctComplexDef)) {
                            this.Write20_ctComplexDef(@"ComplexType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctComplexDef)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctSimpleDef)) {
                            this.Write12_ctSimpleDef(@"SimpleType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctSimpleDef)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctParameterDefList)) {
                            // A nested definition list is written as a Types element. Its items go
                            // through the same five-way dispatch, so lists can nest inside one
                            // another.
                            this.Write21_ctParameterDefList(@"Types", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctParameterDefList)(ia0)), false, false);
                        }
                        else if ((ia0 != null)) {
                            throw this.CreateUnknownTypeException(ia0);
                        }
                    }
                }
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a ctParameterDefList element with no attributes of its own, followed by its
        /// Items. Those items use the same dispatch and element names as the firmware-level Items.
        /// </summary>
        private void Write21_ctParameterDefList(string n, string ns, Zallevia.Common.Parameter.ctParameterDefList o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctParameterDefList))) {
                    // An instance whose runtime type is exactly ctFirmwareDefinitions is handed to
                    // Write22_ctFirmwareDefinitions with needType true. Example: such an object
                    // reached through a Types entry comes out as a Types element carrying xsi:type
                    // ctFirmwareDefinitions and its DeviceFirmwareVersion attribute. Any other
                    // derived type throws.
                    if ((t == typeof(ctFirmwareDefinitions))) {
                        this.Write22_ctFirmwareDefinitions(n, ns, ((ctFirmwareDefinitions)(o)), isNullable, true);
                        return;
                    }
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctParameterDefList", @"http://Zallevia.Common.Parameter");
            }
            object[] a0 = ((object[])(o.@Items));
            if ((a0 != null)) {
                int ca0 = 0;
                for (ca0 = 0; (ca0 < a0.Length); ca0 = (ca0 + 1)) {
                    object ia0 = a0[ca0];
                    if ((ia0 != null)) {
                        if ((ia0 is Zallevia.Common.Parameter.ctArrayDef)) {
                            this.Write18_ctArrayDef(@"ArrayType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctArrayDef)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctTypeRef)) {
                            this.Write17_ctTypeRef(@"TypeRef", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctTypeRef)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctComplexDef)) {
                            this.Write20_ctComplexDef(@"ComplexType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctComplexDef)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctSimpleDef)) {
                            this.Write12_ctSimpleDef(@"SimpleType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctSimpleDef)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctParameterDefList)) {
                            this.Write21_ctParameterDefList(@"Types", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctParameterDefList)(ia0)), false, false);
                        }
                        else if ((ia0 != null)) {
                            throw this.CreateUnknownTypeException(ia0);
                        }
                    }
                }
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a ctSimpleDef element. Name, Save and Access are read through the ctParameterDef
        /// base. All attributes are written before any child element, because the XML writer
        /// accepts attributes only while the start tag is still open.
        /// </summary>
        private void Write12_ctSimpleDef(string n, string ns, Zallevia.Common.Parameter.ctSimpleDef o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctSimpleDef))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctSimpleDef", @"http://Zallevia.Common.Parameter");
            }
            this.WriteAttribute(@"Name", @"", ((string)(((Zallevia.Common.Parameter.ctParameterDef)(o)).@Name)));
            // Save, Access, ValueFormat and Undo are value types that can't be null, so each has
            // its own Specified flag. When that flag is false, the attribute is left out entirely
            // rather than written with a default value. For a bool, XmlConvert writes lowercase
            // true or false.
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@SaveSpecified == true)) {
                this.WriteAttribute(@"Save", @"", System.Xml.XmlConvert.ToString(((bool)(((Zallevia.Common.Parameter.ctParameterDef)(o)).@Save))));
            }
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@AccessSpecified == true)) {
                // Access is converted to text by Write1_stAccess. That method throws for any value
                // outside its three members, and the throw happens after the start tag and the
                // Name and Save attributes have already been written.
                this.WriteAttribute(@"Access", @"", this.Write1_stAccess(((Zallevia.Common.Parameter.stAccess)(((Zallevia.Common.Parameter.ctParameterDef)(o)).@Access))));
            }
            // Type, Value and ValuePattern are plain strings and, like Name, are omitted when
            // null.
            this.WriteAttribute(@"Type", @"", ((string)(o.@Type)));
            this.WriteAttribute(@"Value", @"", ((string)(o.@Value)));
            if ((o.@ValueFormatSpecified == true)) {
                // The format is written by name, so for example the Hex member becomes
                // ValueFormat="Hex".
                this.WriteAttribute(@"ValueFormat", @"", this.Write11_stValueFormat(((Zallevia.Common.Parameter.stValueFormat)(o.@ValueFormat))));
            }
            this.WriteAttribute(@"ValuePattern", @"", ((string)(o.@ValuePattern)));
            if ((o.@UndoSpecified == true)) {
                this.WriteAttribute(@"Undo", @"", System.Xml.XmlConvert.ToString(((bool)(o.@Undo))));
            }
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@SaveSpecified == true)) {
                ;
            }
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@AccessSpecified == true)) {
                ;
            }
            // Child elements come in a fixed order: every Formula, then every Validator, then at
            // most one Enum and at most one SimpleData. A null array or a null entry writes
            // nothing.
            Zallevia.Common.Parameter.ctFormula[] a0 = ((Zallevia.Common.Parameter.ctFormula[])(o.@Formula));
            if ((a0 != null)) {
                int ca0 = 0;
                for (ca0 = 0; (ca0 < a0.Length); ca0 = (ca0 + 1)) {
                    this.Write3_ctFormula(@"Formula", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctFormula)(a0[ca0])), false, false);
                    ;
                }
            }
            Zallevia.Common.Parameter.ctValidator[] a1 = ((Zallevia.Common.Parameter.ctValidator[])(o.@Validator));
            if ((a1 != null)) {
                int ca1 = 0;
                for (ca1 = 0; (ca1 < a1.Length); ca1 = (ca1 + 1)) {
                    this.Write4_ctValidator(@"Validator", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctValidator)(a1[ca1])), false, false);
                    ;
                }
            }
            // Enum and SimpleData are single children passed with isNullable false, so a null
            // value just leaves that element out.
            this.Write6_ctEnum(@"Enum", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctEnum)(o.@Enum)), false, false);
            this.Write10_ctSimpleData(@"SimpleData", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctSimpleData)(o.@SimpleData)), false, false);
            if ((o.@ValueFormatSpecified == true)) {
                ;
            }
            if ((o.@UndoSpecified == true)) {
                ;
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a ctSimpleData leaf element with only Name, Value and Type attributes, each
        /// dropped when null. It writes no children, so data recursion stops here.
        /// </summary>
        private void Write10_ctSimpleData(string n, string ns, Zallevia.Common.Parameter.ctSimpleData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctSimpleData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctSimpleData", @"http://Zallevia.Common.Parameter");
            }
            this.WriteAttribute(@"Name", @"", ((string)(((Zallevia.Common.Parameter.ctParameterData)(o)).@Name)));
            this.WriteAttribute(@"Value", @"", ((string)(o.@Value)));
            this.WriteAttribute(@"Type", @"", ((string)(o.@Type)));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a ctEnum element: an optional Flags attribute followed by one Item element per
        /// entry.
        /// </summary>
        private void Write6_ctEnum(string n, string ns, Zallevia.Common.Parameter.ctEnum o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctEnum))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctEnum", @"http://Zallevia.Common.Parameter");
            }
            // Flags is written only when it is false, producing Flags="false". A true value
            // produces no attribute, so a missing Flags is how true is expressed in the output.
            if ((o.@Flags != true)) {
                this.WriteAttribute(@"Flags", @"", System.Xml.XmlConvert.ToString(((bool)(o.@Flags))));
            }
            // Entries are written in array order as Item elements, and null entries are skipped.
            Zallevia.Common.Parameter.ctEnumEntry[] a0 = ((Zallevia.Common.Parameter.ctEnumEntry[])(o.@Item));
            if ((a0 != null)) {
                int ca0 = 0;
                for (ca0 = 0; (ca0 < a0.Length); ca0 = (ca0 + 1)) {
                    this.Write5_ctEnumEntry(@"Item", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctEnumEntry)(a0[ca0])), false, false);
                    ;
                }
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes one enum entry as an empty Item element carrying Text and Value attributes, each
        /// dropped when null.
        /// </summary>
        private void Write5_ctEnumEntry(string n, string ns, Zallevia.Common.Parameter.ctEnumEntry o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctEnumEntry))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctEnumEntry", @"http://Zallevia.Common.Parameter");
            }
            this.WriteAttribute(@"Text", @"", ((string)(o.@Text)));
            this.WriteAttribute(@"Value", @"", ((string)(o.@Value)));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a validator as an empty element with Expression, Enable and Message attributes.
        /// Enable is a string here, not a bool, so it is copied out as is rather than formatted by
        /// XmlConvert.
        /// </summary>
        private void Write4_ctValidator(string n, string ns, Zallevia.Common.Parameter.ctValidator o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctValidator))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctValidator", @"http://Zallevia.Common.Parameter");
            }
            this.WriteAttribute(@"Expression", @"", ((string)(o.@Expression)));
            this.WriteAttribute(@"Enable", @"", ((string)(o.@Enable)));
            this.WriteAttribute(@"Message", @"", ((string)(o.@Message)));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a formula as an empty element holding only its Expression attribute.
        /// </summary>
        private void Write3_ctFormula(string n, string ns, Zallevia.Common.Parameter.ctFormula o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctFormula))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctFormula", @"http://Zallevia.Common.Parameter");
            }
            this.WriteAttribute(@"Expression", @"", ((string)(o.@Expression)));
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps a stValueFormat member to its attribute text, which is the member's name. Any value
        /// outside the four members, such as a number cast to the enum, throws instead of producing
        /// text. For example, a value cast from 9 is reported as "9".
        /// </summary>
        private string Write11_stValueFormat(Zallevia.Common.Parameter.stValueFormat v) {
            string s = null;
            switch (v) {
                case Zallevia.Common.Parameter.stValueFormat.@Bin:
                    s = @"Bin";
                    break;
                case Zallevia.Common.Parameter.stValueFormat.@Oct:
                    s = @"Oct";
                    break;
                case Zallevia.Common.Parameter.stValueFormat.@Dec:
                    s = @"Dec";
                    break;
                case Zallevia.Common.Parameter.stValueFormat.@Hex:
                    s = @"Hex";
                    break;
                default:
                    // The value is widened to long and formatted with the invariant culture, so
                    // the exception message shows the plain number whatever the current culture.
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Zallevia.Common.Parameter.stValueFormat");
            }
            return s;
        }
        
        /// <summary>
        /// Maps a stAccess member to its attribute text, which is its name: rw, r or w. Any other
        /// value throws, in the same way as Write11_stValueFormat.
        /// </summary>
        private string Write1_stAccess(Zallevia.Common.Parameter.stAccess v) {
            string s = null;
            switch (v) {
                case Zallevia.Common.Parameter.stAccess.@rw:
                    s = @"rw";
                    break;
                case Zallevia.Common.Parameter.stAccess.@r:
                    s = @"r";
                    break;
                case Zallevia.Common.Parameter.stAccess.@w:
                    s = @"w";
                    break;
                default:
                    throw this.CreateInvalidEnumValueException(((long)(v)).ToString(System.Globalization.CultureInfo.InvariantCulture), @"Zallevia.Common.Parameter.stAccess");
            }
            return s;
        }
        
        /// <summary>
        /// Writes a ctComplexDef element: the shared Name, Save and Access attributes, an optional
        /// Fixed attribute guarded by FixedSpecified, then its member definitions, then an optional
        /// ComplexData child.
        /// </summary>
        private void Write20_ctComplexDef(string n, string ns, Zallevia.Common.Parameter.ctComplexDef o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctComplexDef))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctComplexDef", @"http://Zallevia.Common.Parameter");
            }
            this.WriteAttribute(@"Name", @"", ((string)(((Zallevia.Common.Parameter.ctParameterDef)(o)).@Name)));
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@SaveSpecified == true)) {
                this.WriteAttribute(@"Save", @"", System.Xml.XmlConvert.ToString(((bool)(((Zallevia.Common.Parameter.ctParameterDef)(o)).@Save))));
            }
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@AccessSpecified == true)) {
                this.WriteAttribute(@"Access", @"", this.Write1_stAccess(((Zallevia.Common.Parameter.stAccess)(((Zallevia.Common.Parameter.ctParameterDef)(o)).@Access))));
            }
            if ((o.@FixedSpecified == true)) {
                this.WriteAttribute(@"Fixed", @"", System.Xml.XmlConvert.ToString(((bool)(o.@Fixed))));
            }
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@SaveSpecified == true)) {
                ;
            }
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@AccessSpecified == true)) {
                ;
            }
            // Members are typed as ctParameterDef and dispatched to four element kinds, TypeRef,
            // ArrayType, ComplexType and SimpleType, with no Types branch. The tests are in a
            // different order from the firmware-level dispatch, which matters only for an object
            // that passes more than one test. Any other runtime type throws.
            Zallevia.Common.Parameter.ctParameterDef[] a0 = ((Zallevia.Common.Parameter.ctParameterDef[])(o.@Items));
            if ((a0 != null)) {
                int ca0 = 0;
                for (ca0 = 0; (ca0 < a0.Length); ca0 = (ca0 + 1)) {
                    Zallevia.Common.Parameter.ctParameterDef ia0 = a0[ca0];
                    if ((ia0 != null)) {
                        if ((ia0 is Zallevia.Common.Parameter.ctTypeRef)) {
                            this.Write17_ctTypeRef(@"TypeRef", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctTypeRef)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctArrayDef)) {
                            this.Write18_ctArrayDef(@"ArrayType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctArrayDef)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctComplexDef)) {
                            // A member may itself be complex, so this call recurses. Nesting depth
                            // is limited only by the object tree and the call stack.
                            this.Write20_ctComplexDef(@"ComplexType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctComplexDef)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctSimpleDef)) {
                            this.Write12_ctSimpleDef(@"SimpleType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctSimpleDef)(ia0)), false, false);
                        }
                        else if ((ia0 != null)) {
                            throw this.CreateUnknownTypeException(ia0);
                        }
                    }
                }
            }
            // Data values follow the member definitions as a single ComplexData child, which is
            // left out when null.
            this.Write8_ctComplexData(@"ComplexData", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctComplexData)(o.@ComplexData)), false, false);
            if ((o.@FixedSpecified == true)) {
                ;
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a ctComplexData element with its Name attribute, then each member in order. Each
        /// member is named by its runtime type as ArrayData, ComplexData or SimpleData. Both this
        /// method and Write7_ctArrayData call each other and themselves, so data values can nest to
        /// any depth.
        /// </summary>
        private void Write8_ctComplexData(string n, string ns, Zallevia.Common.Parameter.ctComplexData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctComplexData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctComplexData", @"http://Zallevia.Common.Parameter");
            }
            this.WriteAttribute(@"Name", @"", ((string)(((Zallevia.Common.Parameter.ctParameterData)(o)).@Name)));
            Zallevia.Common.Parameter.ctParameterData[] a0 = ((Zallevia.Common.Parameter.ctParameterData[])(o.@Items));
            if ((a0 != null)) {
                int ca0 = 0;
                for (ca0 = 0; (ca0 < a0.Length); ca0 = (ca0 + 1)) {
                    Zallevia.Common.Parameter.ctParameterData ia0 = a0[ca0];
                    if ((ia0 != null)) {
                        // The first matching branch decides the element name. A null entry writes
                        // nothing, and an entry of any other runtime type throws.
                        if ((ia0 is Zallevia.Common.Parameter.ctArrayData)) {
                            this.Write7_ctArrayData(@"ArrayData", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctArrayData)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctComplexData)) {
                            this.Write8_ctComplexData(@"ComplexData", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctComplexData)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctSimpleData)) {
                            this.Write10_ctSimpleData(@"SimpleData", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctSimpleData)(ia0)), false, false);
                        }
                        else if ((ia0 != null)) {
                            throw this.CreateUnknownTypeException(ia0);
                        }
                    }
                }
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a ctArrayData element in the same way as complex data: a Name attribute, then
        /// each entry as ArrayData, ComplexData or SimpleData. Example: two simple values with a
        /// null between them produce two SimpleData children, because null entries are skipped.
        /// </summary>
        private void Write7_ctArrayData(string n, string ns, Zallevia.Common.Parameter.ctArrayData o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctArrayData))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctArrayData", @"http://Zallevia.Common.Parameter");
            }
            this.WriteAttribute(@"Name", @"", ((string)(((Zallevia.Common.Parameter.ctParameterData)(o)).@Name)));
            Zallevia.Common.Parameter.ctParameterData[] a0 = ((Zallevia.Common.Parameter.ctParameterData[])(o.@Items));
            if ((a0 != null)) {
                int ca0 = 0;
                for (ca0 = 0; (ca0 < a0.Length); ca0 = (ca0 + 1)) {
                    Zallevia.Common.Parameter.ctParameterData ia0 = a0[ca0];
                    if ((ia0 != null)) {
                        if ((ia0 is Zallevia.Common.Parameter.ctArrayData)) {
                            this.Write7_ctArrayData(@"ArrayData", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctArrayData)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctComplexData)) {
                            this.Write8_ctComplexData(@"ComplexData", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctComplexData)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctSimpleData)) {
                            this.Write10_ctSimpleData(@"SimpleData", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctSimpleData)(ia0)), false, false);
                        }
                        else if ((ia0 != null)) {
                            throw this.CreateUnknownTypeException(ia0);
                        }
                    }
                }
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a ctArrayDef element: the shared Name, Save and Access attributes, optional Count
        /// and Fixed attributes, then the element-type definition and the array data.
        /// </summary>
        private void Write18_ctArrayDef(string n, string ns, Zallevia.Common.Parameter.ctArrayDef o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctArrayDef))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctArrayDef", @"http://Zallevia.Common.Parameter");
            }
            this.WriteAttribute(@"Name", @"", ((string)(((Zallevia.Common.Parameter.ctParameterDef)(o)).@Name)));
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@SaveSpecified == true)) {
                this.WriteAttribute(@"Save", @"", System.Xml.XmlConvert.ToString(((bool)(((Zallevia.Common.Parameter.ctParameterDef)(o)).@Save))));
            }
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@AccessSpecified == true)) {
                this.WriteAttribute(@"Access", @"", this.Write1_stAccess(((Zallevia.Common.Parameter.stAccess)(((Zallevia.Common.Parameter.ctParameterDef)(o)).@Access))));
            }
            // Count is a short formatted by XmlConvert, so 16 becomes Count="16". Like Fixed, it
            // is written only when its Specified flag is set.
            if ((o.@CountSpecified == true)) {
                this.WriteAttribute(@"Count", @"", System.Xml.XmlConvert.ToString(((short)(o.@Count))));
            }
            if ((o.@FixedSpecified == true)) {
                this.WriteAttribute(@"Fixed", @"", System.Xml.XmlConvert.ToString(((bool)(o.@Fixed))));
            }
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@SaveSpecified == true)) {
                ;
            }
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@AccessSpecified == true)) {
                ;
            }
            // The array's element type is a single definition child named by its runtime type:
            // TypeRef, ArrayType, ComplexType or SimpleType. An ArrayType child recurses into this
            // method, which is how arrays of arrays are written.
            if ((o.@Item != null)) {
                if ((o.@Item is Zallevia.Common.Parameter.ctTypeRef)) {
                    this.Write17_ctTypeRef(@"TypeRef", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctTypeRef)(o.@Item)), false, false);
                }
                else if ((o.@Item is Zallevia.Common.Parameter.ctArrayDef)) {
                    this.Write18_ctArrayDef(@"ArrayType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctArrayDef)(o.@Item)), false, false);
                }
                else if ((o.@Item is Zallevia.Common.Parameter.ctComplexDef)) {
                    this.Write20_ctComplexDef(@"ComplexType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctComplexDef)(o.@Item)), false, false);
                }
                else if ((o.@Item is Zallevia.Common.Parameter.ctSimpleDef)) {
                    this.Write12_ctSimpleDef(@"SimpleType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctSimpleDef)(o.@Item)), false, false);
                }
                else if ((o.@Item != null)) {
                    throw this.CreateUnknownTypeException(o.@Item);
                }
            }
            // Array data follows the element-type definition as one ArrayData child, which is left
            // out when null.
            this.Write7_ctArrayData(@"ArrayData", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctArrayData)(o.@ArrayData)), false, false);
            if ((o.@CountSpecified == true)) {
                ;
            }
            if ((o.@FixedSpecified == true)) {
                ;
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a ctTypeRef element: the shared Name, Save and Access attributes plus the Type
        /// string. These are followed by up to two children, an optional override and then an
        /// optional data value.
        /// </summary>
        private void Write17_ctTypeRef(string n, string ns, Zallevia.Common.Parameter.ctTypeRef o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctTypeRef))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctTypeRef", @"http://Zallevia.Common.Parameter");
            }
            this.WriteAttribute(@"Name", @"", ((string)(((Zallevia.Common.Parameter.ctParameterDef)(o)).@Name)));
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@SaveSpecified == true)) {
                this.WriteAttribute(@"Save", @"", System.Xml.XmlConvert.ToString(((bool)(((Zallevia.Common.Parameter.ctParameterDef)(o)).@Save))));
            }
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@AccessSpecified == true)) {
                this.WriteAttribute(@"Access", @"", this.Write1_stAccess(((Zallevia.Common.Parameter.stAccess)(((Zallevia.Common.Parameter.ctParameterDef)(o)).@Access))));
            }
            this.WriteAttribute(@"Type", @"", ((string)(o.@Type)));
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@SaveSpecified == true)) {
                ;
            }
            if ((((Zallevia.Common.Parameter.ctParameterDef)(o)).@AccessSpecified == true)) {
                ;
            }
            // Item is written with the element names ArrayType, SimpleType or ComplexType, the
            // same names the full definitions use. The override writers emit a smaller set of
            // members, so the same element name carries different content depending on its parent.
            if ((o.@Item != null)) {
                if ((o.@Item is Zallevia.Common.Parameter.ctArrayDefOverride)) {
                    this.Write14_ctArrayDefOverride(@"ArrayType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctArrayDefOverride)(o.@Item)), false, false);
                }
                else if ((o.@Item is Zallevia.Common.Parameter.ctSimpleDefOverride)) {
                    this.Write13_ctSimpleDefOverride(@"SimpleType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctSimpleDefOverride)(o.@Item)), false, false);
                }
                else if ((o.@Item is Zallevia.Common.Parameter.ctComplexDefOverride)) {
                    this.Write16_ctComplexDefOverride(@"ComplexType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctComplexDefOverride)(o.@Item)), false, false);
                }
                else if ((o.@Item != null)) {
                    throw this.CreateUnknownTypeException(o.@Item);
                }
            }
            // Item1 comes after any override and is written as ArrayData, ComplexData or
            // SimpleData according to its runtime type. A null Item1 writes nothing.
            if ((o.@Item1 != null)) {
                if ((o.@Item1 is Zallevia.Common.Parameter.ctArrayData)) {
                    this.Write7_ctArrayData(@"ArrayData", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctArrayData)(o.@Item1)), false, false);
                }
                else if ((o.@Item1 is Zallevia.Common.Parameter.ctComplexData)) {
                    this.Write8_ctComplexData(@"ComplexData", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctComplexData)(o.@Item1)), false, false);
                }
                else if ((o.@Item1 is Zallevia.Common.Parameter.ctSimpleData)) {
                    this.Write10_ctSimpleData(@"SimpleData", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctSimpleData)(o.@Item1)), false, false);
                }
                else if ((o.@Item1 != null)) {
                    throw this.CreateUnknownTypeException(o.@Item1);
                }
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a complex-type override: only a Name attribute, read through
        /// ctParameterDefOverride, followed by each member override in order. Null entries are
        /// skipped, and entries of any other type throw.
        /// </summary>
        private void Write16_ctComplexDefOverride(string n, string ns, Zallevia.Common.Parameter.ctComplexDefOverride o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctComplexDefOverride))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctComplexDefOverride", @"http://Zallevia.Common.Parameter");
            }
            this.WriteAttribute(@"Name", @"", ((string)(((Zallevia.Common.Parameter.ctParameterDefOverride)(o)).@Name)));
            Zallevia.Common.Parameter.ctParameterDefOverride[] a0 = ((Zallevia.Common.Parameter.ctParameterDefOverride[])(o.@Items));
            if ((a0 != null)) {
                int ca0 = 0;
                for (ca0 = 0; (ca0 < a0.Length); ca0 = (ca0 + 1)) {
                    Zallevia.Common.Parameter.ctParameterDefOverride ia0 = a0[ca0];
                    if ((ia0 != null)) {
                        if ((ia0 is Zallevia.Common.Parameter.ctArrayDefOverride)) {
                            this.Write14_ctArrayDefOverride(@"ArrayType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctArrayDefOverride)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctSimpleDefOverride)) {
                            this.Write13_ctSimpleDefOverride(@"SimpleType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctSimpleDefOverride)(ia0)), false, false);
                        }
                        else if ((ia0 is Zallevia.Common.Parameter.ctComplexDefOverride)) {
                            this.Write16_ctComplexDefOverride(@"ComplexType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctComplexDefOverride)(ia0)), false, false);
                        }
                        else if ((ia0 != null)) {
                            throw this.CreateUnknownTypeException(ia0);
                        }
                    }
                }
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a simple-type override: Name, Value and, when UndoSpecified is set, Undo,
        /// followed by every Formula and then every Validator. Unlike Write12_ctSimpleDef, it
        /// writes no Type, ValueFormat, ValuePattern, Enum or SimpleData.
        /// </summary>
        private void Write13_ctSimpleDefOverride(string n, string ns, Zallevia.Common.Parameter.ctSimpleDefOverride o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctSimpleDefOverride))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctSimpleDefOverride", @"http://Zallevia.Common.Parameter");
            }
            this.WriteAttribute(@"Name", @"", ((string)(((Zallevia.Common.Parameter.ctParameterDefOverride)(o)).@Name)));
            this.WriteAttribute(@"Value", @"", ((string)(o.@Value)));
            if ((o.@UndoSpecified == true)) {
                this.WriteAttribute(@"Undo", @"", System.Xml.XmlConvert.ToString(((bool)(o.@Undo))));
            }
            Zallevia.Common.Parameter.ctFormula[] a0 = ((Zallevia.Common.Parameter.ctFormula[])(o.@Formula));
            if ((a0 != null)) {
                int ca0 = 0;
                for (ca0 = 0; (ca0 < a0.Length); ca0 = (ca0 + 1)) {
                    this.Write3_ctFormula(@"Formula", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctFormula)(a0[ca0])), false, false);
                    ;
                }
            }
            Zallevia.Common.Parameter.ctValidator[] a1 = ((Zallevia.Common.Parameter.ctValidator[])(o.@Validator));
            if ((a1 != null)) {
                int ca1 = 0;
                for (ca1 = 0; (ca1 < a1.Length); ca1 = (ca1 + 1)) {
                    this.Write4_ctValidator(@"Validator", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctValidator)(a1[ca1])), false, false);
                    ;
                }
            }
            if ((o.@UndoSpecified == true)) {
                ;
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes an array-type override: a Name attribute and at most one element override. That
        /// override may itself be an ArrayType override, which makes this method recurse for nested
        /// arrays.
        /// </summary>
        private void Write14_ctArrayDefOverride(string n, string ns, Zallevia.Common.Parameter.ctArrayDefOverride o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) {
                    this.WriteNullTagLiteral(n, ns);
                }
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t != typeof(Zallevia.Common.Parameter.ctArrayDefOverride))) {
                    throw this.CreateUnknownTypeException(o);
                }
            }
            this.WriteStartElement(n, ns, o, false, null);
            if ((needType == true)) {
                this.WriteXsiType(@"ctArrayDefOverride", @"http://Zallevia.Common.Parameter");
            }
            this.WriteAttribute(@"Name", @"", ((string)(((Zallevia.Common.Parameter.ctParameterDefOverride)(o)).@Name)));
            if ((o.@Item != null)) {
                if ((o.@Item is Zallevia.Common.Parameter.ctArrayDefOverride)) {
                    this.Write14_ctArrayDefOverride(@"ArrayType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctArrayDefOverride)(o.@Item)), false, false);
                }
                else if ((o.@Item is Zallevia.Common.Parameter.ctSimpleDefOverride)) {
                    this.Write13_ctSimpleDefOverride(@"SimpleType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctSimpleDefOverride)(o.@Item)), false, false);
                }
                else if ((o.@Item is Zallevia.Common.Parameter.ctComplexDefOverride)) {
                    this.Write16_ctComplexDefOverride(@"ComplexType", @"http://Zallevia.Common.Parameter", ((Zallevia.Common.Parameter.ctComplexDefOverride)(o.@Item)), false, false);
                }
                else if ((o.@Item != null)) {
                    throw this.CreateUnknownTypeException(o.@Item);
                }
            }
            this.WriteEndElement(o);
        }
        
        /// <summary>
        /// The base writer requires this override. It is empty because every type here is written
        /// by the explicit methods above rather than through registered callbacks.
        /// </summary>
        protected override void InitCallbacks() {
        }
    }
}
