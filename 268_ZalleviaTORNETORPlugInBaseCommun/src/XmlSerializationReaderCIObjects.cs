namespace Zallevia.TORNETOR.PlugInBase.Communication.CIObjects {
    using System;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    public class XmlSerializationReaderCIObjects : System.Xml.Serialization.XmlSerializationReader {
        
        private string id46_Flags;
        
        private string id8_DeviceFirmwareVersion;
        
        private string id23_SimpleData;
        
        private string id38_Message;
        
        private string id27_Value;
        
        private string id47_Item;
        
        private string id21_ArrayData;
        
        private string id4_Description;
        
        private string id18_Access;
        
        private string id10_httpZalleviaCommonParameter;
        
        private string id41_ctSimpleDef;
        
        private string id42_ValueFormat;
        
        private string id32_Undo;
        
        private string id15_ctArrayDef;
        
        private string id29_ctTypeRef;
        
        private string id34_Validator;
        
        private string id14_ArrayType;
        
        private string id37_Enable;
        
        private string id16_Name;
        
        private string id45_ctEnum;
        
        private string id3_TCIObjects;
        
        private string id44_Enum;
        
        private string id36_Expression;
        
        private string id25_ctComplexData;
        
        private string id20_Fixed;
        
        private string id31_ctSimpleDefOverride;
        
        private string id7_ctFirmwareDefinitions;
        
        private string id2_Item;
        
        private string id19_Count;
        
        private string id33_Formula;
        
        private string id28_Type;
        
        private string id35_ctValidator;
        
        private string id24_ComplexData;
        
        private string id5_Item;
        
        private string id12_Types;
        
        private string id11_SimpleType;
        
        private string id1_CIObjects;
        
        private string id26_ctSimpleData;
        
        private string id30_ctArrayDefOverride;
        
        private string id13_TypeRef;
        
        private string id17_Save;
        
        private string id22_ctArrayData;
        
        private string id9_ComplexType;
        
        private string id48_ctEnumEntry;
        
        private string id40_ctComplexDefOverride;
        
        private string id50_ctComplexDef;
        
        private string id39_ctFormula;
        
        private string id51_ctParameterDefList;
        
        private string id6_FirmwareDefinitions;
        
        private string id43_ValuePattern;
        
        private string id49_Text;
        
        public object Read24_CIObjects() {
            object o = null;
            this.Reader.MoveToContent();
            if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                if (((object)(this.Reader.LocalName) == (object)(this.id1_CIObjects) 
                            && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                    o = this.Read23_TCIObjects(true, true);
                }
                else {
                    throw this.CreateUnknownNodeException();
                }
            }
            else {
                this.UnknownNode(null, "http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects:CIObjects");
            }
            return ((object)(o));
        }
        
        private TCIObjects Read23_TCIObjects(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id3_TCIObjects) 
                        && (object)(xsiType.Namespace) == (object)(this.id2_Item))))) {
                if (isNull) {
                    return null;
                }
                TCIObjects o = new TCIObjects();
                ctFirmwareDefinitions[] a_0 = null;
                int ca_0 = 0;
                bool[] paramsRead = new bool[2];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[1] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id4_Description) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Description = this.Reader.Value;
                        paramsRead[1] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Description");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    o.FirmwareDefinitions = ((ctFirmwareDefinitions[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(ctFirmwareDefinitions), true)));
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations0 = 0;
                int readerCount0 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((object)(this.Reader.LocalName) == (object)(this.id6_FirmwareDefinitions) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id2_Item))) {
                            a_0 = ((ctFirmwareDefinitions[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(ctFirmwareDefinitions))));
                            a_0[ca_0++] = this.Read22_ctFirmwareDefinitions(false, true);
                        }
                        else {
                            this.UnknownNode(((object)(o)), "http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects:FirmwareDefinitions");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), "http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects:FirmwareDefinitions");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations0, ref readerCount0);
                }
                o.FirmwareDefinitions = ((ctFirmwareDefinitions[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(ctFirmwareDefinitions), true)));
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private ctFirmwareDefinitions Read22_ctFirmwareDefinitions(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id7_ctFirmwareDefinitions) 
                        && (object)(xsiType.Namespace) == (object)(this.id2_Item))))) {
                if (isNull) {
                    return null;
                }
                ctFirmwareDefinitions o = new ctFirmwareDefinitions();
                System.Object[] a_0 = null;
                int ca_0 = 0;
                bool[] paramsRead = new bool[2];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[1] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id8_DeviceFirmwareVersion) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.DeviceFirmwareVersion = this.Reader.Value;
                        paramsRead[1] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":DeviceFirmwareVersion");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    o.Items = ((object[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(System.Object), true)));
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations1 = 0;
                int readerCount1 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((object)(this.Reader.LocalName) == (object)(this.id9_ComplexType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((System.Object[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(System.Object))));
                            a_0[ca_0++] = this.Read20_ctComplexDef(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id11_SimpleType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((System.Object[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(System.Object))));
                            a_0[ca_0++] = this.Read12_ctSimpleDef(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id12_Types) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((System.Object[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(System.Object))));
                            a_0[ca_0++] = this.Read21_ctParameterDefList(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id13_TypeRef) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((System.Object[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(System.Object))));
                            a_0[ca_0++] = this.Read17_ctTypeRef(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id14_ArrayType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((System.Object[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(System.Object))));
                            a_0[ca_0++] = this.Read18_ctArrayDef(false, true);
                        }
                        else {
                            this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:Types, http://Zallevia.Common.Parameter:TypeRef, http://Zallevia.Common.Parameter:ArrayType");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:Types, http://Zallevia.Common.Parameter:TypeRef, http://Zallevia.Common.Parameter:ArrayType");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations1, ref readerCount1);
                }
                o.Items = ((object[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(System.Object), true)));
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.ctArrayDef Read18_ctArrayDef(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id15_ctArrayDef) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctArrayDef o = new Zallevia.Common.Parameter.ctArrayDef();
                bool[] paramsRead = new bool[7];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id16_Name) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).Name = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id17_Save) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).Save = System.Xml.XmlConvert.ToBoolean(this.Reader.Value);
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).SaveSpecified = true;
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id18_Access) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).Access = this.Read1_stAccess(this.Reader.Value);
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).AccessSpecified = true;
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[5] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id19_Count) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Count = System.Xml.XmlConvert.ToUInt32(this.Reader.Value);
                        o.CountSpecified = true;
                        paramsRead[5] = true;
                    }
                    else if (!paramsRead[6] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id20_Fixed) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Fixed = System.Xml.XmlConvert.ToBoolean(this.Reader.Value);
                        o.FixedSpecified = true;
                        paramsRead[6] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Name, :Save, :Access, :Count, :Fixed");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations2 = 0;
                int readerCount2 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((!paramsRead[3] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id9_ComplexType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Item = this.Read20_ctComplexDef(false, true)) != null))) {
                            paramsRead[3] = true;
                        }
                        else if (((!paramsRead[3] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id11_SimpleType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Item = this.Read12_ctSimpleDef(false, true)) != null))) {
                            paramsRead[3] = true;
                        }
                        else if (((!paramsRead[3] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id13_TypeRef) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Item = this.Read17_ctTypeRef(false, true)) != null))) {
                            paramsRead[3] = true;
                        }
                        else if (((!paramsRead[3] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id14_ArrayType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Item = this.Read18_ctArrayDef(false, true)) != null))) {
                            paramsRead[3] = true;
                        }
                        else if (((!paramsRead[4] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id21_ArrayData) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.ArrayData = this.Read7_ctArrayData(false, true)) != null))) {
                            paramsRead[4] = true;
                        }
                        else {
                            this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:TypeRef, http://Zallevia.Common.Parameter:ArrayType, http://Zallevia.Common.Parameter:ArrayData");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:TypeRef, http://Zallevia.Common.Parameter:ArrayType, http://Zallevia.Common.Parameter:ArrayData");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations2, ref readerCount2);
                }
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.ctArrayData Read7_ctArrayData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id22_ctArrayData) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctArrayData o = new Zallevia.Common.Parameter.ctArrayData();
                Zallevia.Common.Parameter.ctParameterData[] a_0 = null;
                int ca_0 = 0;
                bool[] paramsRead = new bool[2];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id16_Name) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterData)(o)).Name = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Name");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    o.Items = ((Zallevia.Common.Parameter.ctParameterData[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterData), true)));
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations3 = 0;
                int readerCount3 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((object)(this.Reader.LocalName) == (object)(this.id23_SimpleData) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctParameterData[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterData))));
                            a_0[ca_0++] = this.Read10_ctSimpleData(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id24_ComplexData) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctParameterData[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterData))));
                            a_0[ca_0++] = this.Read8_ctComplexData(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id21_ArrayData) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctParameterData[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterData))));
                            a_0[ca_0++] = this.Read7_ctArrayData(false, true);
                        }
                        else {
                            this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:SimpleData, http://Zallevia.Common.Parameter:ComplexData, http://Zallevia.Common.Parameter:ArrayData");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:SimpleData, http://Zallevia.Common.Parameter:ComplexData, http://Zallevia.Common.Parameter:ArrayData");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations3, ref readerCount3);
                }
                o.Items = ((Zallevia.Common.Parameter.ctParameterData[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterData), true)));
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.ctComplexData Read8_ctComplexData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id25_ctComplexData) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctComplexData o = new Zallevia.Common.Parameter.ctComplexData();
                Zallevia.Common.Parameter.ctParameterData[] a_0 = null;
                int ca_0 = 0;
                bool[] paramsRead = new bool[2];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id16_Name) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterData)(o)).Name = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Name");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    o.Items = ((Zallevia.Common.Parameter.ctParameterData[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterData), true)));
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations4 = 0;
                int readerCount4 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((object)(this.Reader.LocalName) == (object)(this.id23_SimpleData) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctParameterData[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterData))));
                            a_0[ca_0++] = this.Read10_ctSimpleData(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id24_ComplexData) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctParameterData[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterData))));
                            a_0[ca_0++] = this.Read8_ctComplexData(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id21_ArrayData) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctParameterData[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterData))));
                            a_0[ca_0++] = this.Read7_ctArrayData(false, true);
                        }
                        else {
                            this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:SimpleData, http://Zallevia.Common.Parameter:ComplexData, http://Zallevia.Common.Parameter:ArrayData");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:SimpleData, http://Zallevia.Common.Parameter:ComplexData, http://Zallevia.Common.Parameter:ArrayData");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations4, ref readerCount4);
                }
                o.Items = ((Zallevia.Common.Parameter.ctParameterData[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterData), true)));
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.ctSimpleData Read10_ctSimpleData(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id26_ctSimpleData) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctSimpleData o = new Zallevia.Common.Parameter.ctSimpleData();
                bool[] paramsRead = new bool[3];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id16_Name) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterData)(o)).Name = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id27_Value) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Value = this.Reader.Value;
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id28_Type) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Type = this.Reader.Value;
                        paramsRead[2] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Name, :Value, :Type");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations5 = 0;
                int readerCount5 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        this.UnknownNode(((object)(o)), "");
                    }
                    else {
                        this.UnknownNode(((object)(o)), "");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations5, ref readerCount5);
                }
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.ctTypeRef Read17_ctTypeRef(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id29_ctTypeRef) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctTypeRef o = new Zallevia.Common.Parameter.ctTypeRef();
                bool[] paramsRead = new bool[6];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id16_Name) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).Name = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id17_Save) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).Save = System.Xml.XmlConvert.ToBoolean(this.Reader.Value);
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).SaveSpecified = true;
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id18_Access) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).Access = this.Read1_stAccess(this.Reader.Value);
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).AccessSpecified = true;
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[5] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id28_Type) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Type = this.Reader.Value;
                        paramsRead[5] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Name, :Save, :Access, :Type");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations6 = 0;
                int readerCount6 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((!paramsRead[3] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id9_ComplexType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Item = this.Read16_ctComplexDefOverride(false, true)) != null))) {
                            paramsRead[3] = true;
                        }
                        else if (((!paramsRead[3] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id11_SimpleType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Item = this.Read13_ctSimpleDefOverride(false, true)) != null))) {
                            paramsRead[3] = true;
                        }
                        else if (((!paramsRead[3] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id14_ArrayType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Item = this.Read14_ctArrayDefOverride(false, true)) != null))) {
                            paramsRead[3] = true;
                        }
                        else if (((!paramsRead[4] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id23_SimpleData) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Item1 = this.Read10_ctSimpleData(false, true)) != null))) {
                            paramsRead[4] = true;
                        }
                        else if (((!paramsRead[4] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id24_ComplexData) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Item1 = this.Read8_ctComplexData(false, true)) != null))) {
                            paramsRead[4] = true;
                        }
                        else if (((!paramsRead[4] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id21_ArrayData) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Item1 = this.Read7_ctArrayData(false, true)) != null))) {
                            paramsRead[4] = true;
                        }
                        else {
                            this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:ArrayType, http://Zallevia.Common.Parameter:SimpleData, http://Zallevia.Common.Parameter:ComplexData, http://Zallevia.Common.Parameter:ArrayData");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:ArrayType, http://Zallevia.Common.Parameter:SimpleData, http://Zallevia.Common.Parameter:ComplexData, http://Zallevia.Common.Parameter:ArrayData");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations6, ref readerCount6);
                }
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.ctArrayDefOverride Read14_ctArrayDefOverride(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id30_ctArrayDefOverride) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctArrayDefOverride o = new Zallevia.Common.Parameter.ctArrayDefOverride();
                bool[] paramsRead = new bool[2];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id16_Name) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDefOverride)(o)).Name = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Name");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations7 = 0;
                int readerCount7 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((!paramsRead[1] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id9_ComplexType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Item = this.Read16_ctComplexDefOverride(false, true)) != null))) {
                            paramsRead[1] = true;
                        }
                        else if (((!paramsRead[1] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id11_SimpleType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Item = this.Read13_ctSimpleDefOverride(false, true)) != null))) {
                            paramsRead[1] = true;
                        }
                        else if (((!paramsRead[1] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id14_ArrayType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Item = this.Read14_ctArrayDefOverride(false, true)) != null))) {
                            paramsRead[1] = true;
                        }
                        else {
                            this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:ArrayType");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:ArrayType");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations7, ref readerCount7);
                }
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.ctSimpleDefOverride Read13_ctSimpleDefOverride(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id31_ctSimpleDefOverride) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctSimpleDefOverride o = new Zallevia.Common.Parameter.ctSimpleDefOverride();
                Zallevia.Common.Parameter.ctFormula[] a_0 = null;
                int ca_0 = 0;
                Zallevia.Common.Parameter.ctValidator[] a_1 = null;
                int ca_1 = 0;
                bool[] paramsRead = new bool[5];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id16_Name) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDefOverride)(o)).Name = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[3] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id27_Value) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Value = this.Reader.Value;
                        paramsRead[3] = true;
                    }
                    else if (!paramsRead[4] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id32_Undo) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Undo = System.Xml.XmlConvert.ToBoolean(this.Reader.Value);
                        o.UndoSpecified = true;
                        paramsRead[4] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Name, :Value, :Undo");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    o.Formula = ((Zallevia.Common.Parameter.ctFormula[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctFormula), true)));
                    o.Validator = ((Zallevia.Common.Parameter.ctValidator[])(this.ShrinkArray(((System.Array)(a_1)), ca_1, typeof(Zallevia.Common.Parameter.ctValidator), true)));
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations8 = 0;
                int readerCount8 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((object)(this.Reader.LocalName) == (object)(this.id33_Formula) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctFormula[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctFormula))));
                            a_0[ca_0++] = this.Read3_ctFormula(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id34_Validator) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_1 = ((Zallevia.Common.Parameter.ctValidator[])(this.EnsureArrayIndex(((System.Array)(a_1)), ca_1, typeof(Zallevia.Common.Parameter.ctValidator))));
                            a_1[ca_1++] = this.Read4_ctValidator(false, true);
                        }
                        else {
                            this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:Formula, http://Zallevia.Common.Parameter:Validator");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:Formula, http://Zallevia.Common.Parameter:Validator");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations8, ref readerCount8);
                }
                o.Formula = ((Zallevia.Common.Parameter.ctFormula[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctFormula), true)));
                o.Validator = ((Zallevia.Common.Parameter.ctValidator[])(this.ShrinkArray(((System.Array)(a_1)), ca_1, typeof(Zallevia.Common.Parameter.ctValidator), true)));
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.ctValidator Read4_ctValidator(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id35_ctValidator) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctValidator o = new Zallevia.Common.Parameter.ctValidator();
                bool[] paramsRead = new bool[3];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id36_Expression) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Expression = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id37_Enable) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Enable = this.Reader.Value;
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id38_Message) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Message = this.Reader.Value;
                        paramsRead[2] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Expression, :Enable, :Message");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations9 = 0;
                int readerCount9 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        this.UnknownNode(((object)(o)), "");
                    }
                    else {
                        this.UnknownNode(((object)(o)), "");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations9, ref readerCount9);
                }
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.ctFormula Read3_ctFormula(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id39_ctFormula) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctFormula o = new Zallevia.Common.Parameter.ctFormula();
                bool[] paramsRead = new bool[1];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id36_Expression) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Expression = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Expression");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations10 = 0;
                int readerCount10 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        this.UnknownNode(((object)(o)), "");
                    }
                    else {
                        this.UnknownNode(((object)(o)), "");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations10, ref readerCount10);
                }
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.ctComplexDefOverride Read16_ctComplexDefOverride(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id40_ctComplexDefOverride) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctComplexDefOverride o = new Zallevia.Common.Parameter.ctComplexDefOverride();
                Zallevia.Common.Parameter.ctParameterDefOverride[] a_0 = null;
                int ca_0 = 0;
                bool[] paramsRead = new bool[2];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id16_Name) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDefOverride)(o)).Name = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Name");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    o.Items = ((Zallevia.Common.Parameter.ctParameterDefOverride[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterDefOverride), true)));
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations11 = 0;
                int readerCount11 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((object)(this.Reader.LocalName) == (object)(this.id9_ComplexType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctParameterDefOverride[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterDefOverride))));
                            a_0[ca_0++] = this.Read16_ctComplexDefOverride(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id11_SimpleType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctParameterDefOverride[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterDefOverride))));
                            a_0[ca_0++] = this.Read13_ctSimpleDefOverride(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id14_ArrayType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctParameterDefOverride[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterDefOverride))));
                            a_0[ca_0++] = this.Read14_ctArrayDefOverride(false, true);
                        }
                        else {
                            this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:ArrayType");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:ArrayType");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations11, ref readerCount11);
                }
                o.Items = ((Zallevia.Common.Parameter.ctParameterDefOverride[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterDefOverride), true)));
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.stAccess Read1_stAccess(string s) {
            switch (s) {
                case "rw":
                    return Zallevia.Common.Parameter.stAccess.rw;
                case "r":
                    return Zallevia.Common.Parameter.stAccess.r;
                case "w":
                    return Zallevia.Common.Parameter.stAccess.w;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Zallevia.Common.Parameter.stAccess));
            }
        }
        
        private Zallevia.Common.Parameter.ctSimpleDef Read12_ctSimpleDef(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id41_ctSimpleDef) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctSimpleDef o = new Zallevia.Common.Parameter.ctSimpleDef();
                Zallevia.Common.Parameter.ctFormula[] a_0 = null;
                int ca_0 = 0;
                Zallevia.Common.Parameter.ctValidator[] a_1 = null;
                int ca_1 = 0;
                bool[] paramsRead = new bool[12];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id16_Name) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).Name = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id17_Save) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).Save = System.Xml.XmlConvert.ToBoolean(this.Reader.Value);
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).SaveSpecified = true;
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id18_Access) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).Access = this.Read1_stAccess(this.Reader.Value);
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).AccessSpecified = true;
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[7] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id28_Type) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Type = this.Reader.Value;
                        paramsRead[7] = true;
                    }
                    else if (!paramsRead[8] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id27_Value) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Value = this.Reader.Value;
                        paramsRead[8] = true;
                    }
                    else if (!paramsRead[9] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id42_ValueFormat) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.ValueFormat = this.Read11_stValueFormat(this.Reader.Value);
                        o.ValueFormatSpecified = true;
                        paramsRead[9] = true;
                    }
                    else if (!paramsRead[10] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id43_ValuePattern) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.ValuePattern = this.Reader.Value;
                        paramsRead[10] = true;
                    }
                    else if (!paramsRead[11] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id32_Undo) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Undo = System.Xml.XmlConvert.ToBoolean(this.Reader.Value);
                        o.UndoSpecified = true;
                        paramsRead[11] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Name, :Save, :Access, :Type, :Value, :ValueFormat, :ValuePattern, :Undo");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    o.Formula = ((Zallevia.Common.Parameter.ctFormula[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctFormula), true)));
                    o.Validator = ((Zallevia.Common.Parameter.ctValidator[])(this.ShrinkArray(((System.Array)(a_1)), ca_1, typeof(Zallevia.Common.Parameter.ctValidator), true)));
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations12 = 0;
                int readerCount12 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((object)(this.Reader.LocalName) == (object)(this.id33_Formula) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctFormula[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctFormula))));
                            a_0[ca_0++] = this.Read3_ctFormula(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id34_Validator) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_1 = ((Zallevia.Common.Parameter.ctValidator[])(this.EnsureArrayIndex(((System.Array)(a_1)), ca_1, typeof(Zallevia.Common.Parameter.ctValidator))));
                            a_1[ca_1++] = this.Read4_ctValidator(false, true);
                        }
                        else if (((!paramsRead[5] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id44_Enum) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.Enum = this.Read6_ctEnum(false, true)) != null))) {
                            paramsRead[5] = true;
                        }
                        else if (((!paramsRead[6] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id23_SimpleData) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.SimpleData = this.Read10_ctSimpleData(false, true)) != null))) {
                            paramsRead[6] = true;
                        }
                        else {
                            this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:Formula, http://Zallevia.Common.Parameter:Validator, http://Zallevia.Common.Parameter:Enum, http://Zallevia.Common.Parameter:SimpleData");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:Formula, http://Zallevia.Common.Parameter:Validator, http://Zallevia.Common.Parameter:Enum, http://Zallevia.Common.Parameter:SimpleData");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations12, ref readerCount12);
                }
                o.Formula = ((Zallevia.Common.Parameter.ctFormula[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctFormula), true)));
                o.Validator = ((Zallevia.Common.Parameter.ctValidator[])(this.ShrinkArray(((System.Array)(a_1)), ca_1, typeof(Zallevia.Common.Parameter.ctValidator), true)));
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.ctEnum Read6_ctEnum(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id45_ctEnum) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctEnum o = new Zallevia.Common.Parameter.ctEnum();
                Zallevia.Common.Parameter.ctEnumEntry[] a_0 = null;
                int ca_0 = 0;
                bool[] paramsRead = new bool[2];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[1] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id46_Flags) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Flags = System.Xml.XmlConvert.ToBoolean(this.Reader.Value);
                        paramsRead[1] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Flags");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    o.Item = ((Zallevia.Common.Parameter.ctEnumEntry[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctEnumEntry), true)));
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations13 = 0;
                int readerCount13 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((object)(this.Reader.LocalName) == (object)(this.id47_Item) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctEnumEntry[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctEnumEntry))));
                            a_0[ca_0++] = this.Read5_ctEnumEntry(false, true);
                        }
                        else {
                            this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:Item");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:Item");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations13, ref readerCount13);
                }
                o.Item = ((Zallevia.Common.Parameter.ctEnumEntry[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctEnumEntry), true)));
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.ctEnumEntry Read5_ctEnumEntry(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id48_ctEnumEntry) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctEnumEntry o = new Zallevia.Common.Parameter.ctEnumEntry();
                bool[] paramsRead = new bool[2];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id49_Text) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Text = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id27_Value) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Value = this.Reader.Value;
                        paramsRead[1] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Text, :Value");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations14 = 0;
                int readerCount14 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        this.UnknownNode(((object)(o)), "");
                    }
                    else {
                        this.UnknownNode(((object)(o)), "");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations14, ref readerCount14);
                }
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.stValueFormat Read11_stValueFormat(string s) {
            switch (s) {
                case "Bin":
                    return Zallevia.Common.Parameter.stValueFormat.Bin;
                case "Oct":
                    return Zallevia.Common.Parameter.stValueFormat.Oct;
                case "Dec":
                    return Zallevia.Common.Parameter.stValueFormat.Dec;
                case "Hex":
                    return Zallevia.Common.Parameter.stValueFormat.Hex;
                default:
                    throw this.CreateUnknownConstantException(s, typeof(Zallevia.Common.Parameter.stValueFormat));
            }
        }
        
        private Zallevia.Common.Parameter.ctComplexDef Read20_ctComplexDef(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id50_ctComplexDef) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctComplexDef o = new Zallevia.Common.Parameter.ctComplexDef();
                Zallevia.Common.Parameter.ctParameterDef[] a_0 = null;
                int ca_0 = 0;
                bool[] paramsRead = new bool[6];
                while (this.Reader.MoveToNextAttribute()) {
                    if (!paramsRead[0] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id16_Name) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).Name = this.Reader.Value;
                        paramsRead[0] = true;
                    }
                    else if (!paramsRead[1] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id17_Save) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).Save = System.Xml.XmlConvert.ToBoolean(this.Reader.Value);
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).SaveSpecified = true;
                        paramsRead[1] = true;
                    }
                    else if (!paramsRead[2] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id18_Access) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).Access = this.Read1_stAccess(this.Reader.Value);
                        ((Zallevia.Common.Parameter.ctParameterDef)(o)).AccessSpecified = true;
                        paramsRead[2] = true;
                    }
                    else if (!paramsRead[5] 
                                && ((object)(this.Reader.LocalName) == (object)(this.id20_Fixed) 
                                && (object)(this.Reader.NamespaceURI) == (object)(this.id5_Item))) {
                        o.Fixed = System.Xml.XmlConvert.ToBoolean(this.Reader.Value);
                        o.FixedSpecified = true;
                        paramsRead[5] = true;
                    }
                    else if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)), ":Name, :Save, :Access, :Fixed");
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    o.Items = ((Zallevia.Common.Parameter.ctParameterDef[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterDef), true)));
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations15 = 0;
                int readerCount15 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((object)(this.Reader.LocalName) == (object)(this.id9_ComplexType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctParameterDef[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterDef))));
                            a_0[ca_0++] = this.Read20_ctComplexDef(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id11_SimpleType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctParameterDef[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterDef))));
                            a_0[ca_0++] = this.Read12_ctSimpleDef(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id13_TypeRef) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctParameterDef[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterDef))));
                            a_0[ca_0++] = this.Read17_ctTypeRef(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id14_ArrayType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((Zallevia.Common.Parameter.ctParameterDef[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterDef))));
                            a_0[ca_0++] = this.Read18_ctArrayDef(false, true);
                        }
                        else if (((!paramsRead[4] 
                                    && ((object)(this.Reader.LocalName) == (object)(this.id24_ComplexData) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) 
                                    && ((o.ComplexData = this.Read8_ctComplexData(false, true)) != null))) {
                            paramsRead[4] = true;
                        }
                        else {
                            this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:TypeRef, http://Zallevia.Common.Parameter:ArrayType, http://Zallevia.Common.Parameter:ComplexData");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:TypeRef, http://Zallevia.Common.Parameter:ArrayType, http://Zallevia.Common.Parameter:ComplexData");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations15, ref readerCount15);
                }
                o.Items = ((Zallevia.Common.Parameter.ctParameterDef[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(Zallevia.Common.Parameter.ctParameterDef), true)));
                this.ReadEndElement();
                return o;
            }
            else {
                throw this.CreateUnknownTypeException(xsiType);
            }
        }
        
        private Zallevia.Common.Parameter.ctParameterDefList Read21_ctParameterDefList(bool isNullable, bool checkType) {
            System.Xml.XmlQualifiedName xsiType = checkType ? this.GetXsiType() : null;
            bool isNull = false;
            if (isNullable) {
                isNull = this.ReadNull();
            }
            if ((!checkType 
                        || (((object)(xsiType) == null) 
                        || ((object)(xsiType.Name) == (object)(this.id51_ctParameterDefList) 
                        && (object)(xsiType.Namespace) == (object)(this.id10_httpZalleviaCommonParameter))))) {
                if (isNull) {
                    return null;
                }
                Zallevia.Common.Parameter.ctParameterDefList o = new Zallevia.Common.Parameter.ctParameterDefList();
                System.Object[] a_0 = null;
                int ca_0 = 0;
                bool[] paramsRead = new bool[1];
                while (this.Reader.MoveToNextAttribute()) {
                    if ((this.IsXmlnsAttribute(this.Reader.Name) == false)) {
                        this.UnknownNode(((object)(o)));
                    }
                }
                this.Reader.MoveToElement();
                if (this.Reader.IsEmptyElement) {
                    this.Reader.Skip();
                    o.Items = ((object[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(System.Object), true)));
                    return o;
                }
                this.Reader.ReadStartElement();
                this.Reader.MoveToContent();
                int whileIterations16 = 0;
                int readerCount16 = this.ReaderCount;
                while (((this.Reader.NodeType != System.Xml.XmlNodeType.EndElement) 
                            && (this.Reader.NodeType != System.Xml.XmlNodeType.None))) {
                    if ((this.Reader.NodeType == System.Xml.XmlNodeType.Element)) {
                        if (((object)(this.Reader.LocalName) == (object)(this.id9_ComplexType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((System.Object[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(System.Object))));
                            a_0[ca_0++] = this.Read20_ctComplexDef(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id11_SimpleType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((System.Object[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(System.Object))));
                            a_0[ca_0++] = this.Read12_ctSimpleDef(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id12_Types) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((System.Object[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(System.Object))));
                            a_0[ca_0++] = this.Read21_ctParameterDefList(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id13_TypeRef) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((System.Object[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(System.Object))));
                            a_0[ca_0++] = this.Read17_ctTypeRef(false, true);
                        }
                        else if (((object)(this.Reader.LocalName) == (object)(this.id14_ArrayType) 
                                    && (object)(this.Reader.NamespaceURI) == (object)(this.id10_httpZalleviaCommonParameter))) {
                            a_0 = ((System.Object[])(this.EnsureArrayIndex(((System.Array)(a_0)), ca_0, typeof(System.Object))));
                            a_0[ca_0++] = this.Read18_ctArrayDef(false, true);
                        }
                        else {
                            this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:Types, http://Zallevia.Common.Parameter:TypeRef, http://Zallevia.Common.Parameter:ArrayType");
                        }
                    }
                    else {
                        this.UnknownNode(((object)(o)), "http://Zallevia.Common.Parameter:ComplexType, http://Zallevia.Common.Parameter:SimpleType, http://Zallevia.Common.Parameter:Types, http://Zallevia.Common.Parameter:TypeRef, http://Zallevia.Common.Parameter:ArrayType");
                    }
                    this.Reader.MoveToContent();
                    this.CheckReaderCount(ref whileIterations16, ref readerCount16);
                }
                o.Items = ((System.Object[])(this.ShrinkArray(((System.Array)(a_0)), ca_0, typeof(System.Object), true)));
                this.ReadEndElement();
                return o;
            }
            else {
                if (((object)(xsiType.Name) == (object)(this.id7_ctFirmwareDefinitions) 
                            && (object)(xsiType.Namespace) == (object)(this.id2_Item))) {
                    return this.Read22_ctFirmwareDefinitions(isNullable, false);
                }
                else {
                    throw this.CreateUnknownTypeException(xsiType);
                }
            }
        }
        
        protected override void InitCallbacks() {
        }
        
        protected override void InitIDs() {
            this.id46_Flags = this.Reader.NameTable.Add("Flags");
            this.id8_DeviceFirmwareVersion = this.Reader.NameTable.Add("DeviceFirmwareVersion");
            this.id23_SimpleData = this.Reader.NameTable.Add("SimpleData");
            this.id38_Message = this.Reader.NameTable.Add("Message");
            this.id27_Value = this.Reader.NameTable.Add("Value");
            this.id47_Item = this.Reader.NameTable.Add("Item");
            this.id21_ArrayData = this.Reader.NameTable.Add("ArrayData");
            this.id4_Description = this.Reader.NameTable.Add("Description");
            this.id18_Access = this.Reader.NameTable.Add("Access");
            this.id10_httpZalleviaCommonParameter = this.Reader.NameTable.Add("http://Zallevia.Common.Parameter");
            this.id41_ctSimpleDef = this.Reader.NameTable.Add("ctSimpleDef");
            this.id42_ValueFormat = this.Reader.NameTable.Add("ValueFormat");
            this.id32_Undo = this.Reader.NameTable.Add("Undo");
            this.id15_ctArrayDef = this.Reader.NameTable.Add("ctArrayDef");
            this.id29_ctTypeRef = this.Reader.NameTable.Add("ctTypeRef");
            this.id34_Validator = this.Reader.NameTable.Add("Validator");
            this.id14_ArrayType = this.Reader.NameTable.Add("ArrayType");
            this.id37_Enable = this.Reader.NameTable.Add("Enable");
            this.id16_Name = this.Reader.NameTable.Add("Name");
            this.id45_ctEnum = this.Reader.NameTable.Add("ctEnum");
            this.id3_TCIObjects = this.Reader.NameTable.Add("TCIObjects");
            this.id44_Enum = this.Reader.NameTable.Add("Enum");
            this.id36_Expression = this.Reader.NameTable.Add("Expression");
            this.id25_ctComplexData = this.Reader.NameTable.Add("ctComplexData");
            this.id20_Fixed = this.Reader.NameTable.Add("Fixed");
            this.id31_ctSimpleDefOverride = this.Reader.NameTable.Add("ctSimpleDefOverride");
            this.id7_ctFirmwareDefinitions = this.Reader.NameTable.Add("ctFirmwareDefinitions");
            this.id2_Item = this.Reader.NameTable.Add("http://Zallevia.TORNETOR.PlugInBase.Communication.CIObjects");
            this.id19_Count = this.Reader.NameTable.Add("Count");
            this.id33_Formula = this.Reader.NameTable.Add("Formula");
            this.id28_Type = this.Reader.NameTable.Add("Type");
            this.id35_ctValidator = this.Reader.NameTable.Add("ctValidator");
            this.id24_ComplexData = this.Reader.NameTable.Add("ComplexData");
            this.id5_Item = this.Reader.NameTable.Add("");
            this.id12_Types = this.Reader.NameTable.Add("Types");
            this.id11_SimpleType = this.Reader.NameTable.Add("SimpleType");
            this.id1_CIObjects = this.Reader.NameTable.Add("CIObjects");
            this.id26_ctSimpleData = this.Reader.NameTable.Add("ctSimpleData");
            this.id30_ctArrayDefOverride = this.Reader.NameTable.Add("ctArrayDefOverride");
            this.id13_TypeRef = this.Reader.NameTable.Add("TypeRef");
            this.id17_Save = this.Reader.NameTable.Add("Save");
            this.id22_ctArrayData = this.Reader.NameTable.Add("ctArrayData");
            this.id9_ComplexType = this.Reader.NameTable.Add("ComplexType");
            this.id48_ctEnumEntry = this.Reader.NameTable.Add("ctEnumEntry");
            this.id40_ctComplexDefOverride = this.Reader.NameTable.Add("ctComplexDefOverride");
            this.id50_ctComplexDef = this.Reader.NameTable.Add("ctComplexDef");
            this.id39_ctFormula = this.Reader.NameTable.Add("ctFormula");
            this.id51_ctParameterDefList = this.Reader.NameTable.Add("ctParameterDefList");
            this.id6_FirmwareDefinitions = this.Reader.NameTable.Add("FirmwareDefinitions");
            this.id43_ValuePattern = this.Reader.NameTable.Add("ValuePattern");
            this.id49_Text = this.Reader.NameTable.Add("Text");
        }
    }
}
