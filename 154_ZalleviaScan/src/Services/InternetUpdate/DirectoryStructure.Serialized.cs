using System;
using System.Xml.Serialization;

namespace Zallevia.Scan.Services.InternetUpdate
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://Zallevia.Scan.Services.InternetUpdate")]
    [XmlRoot(Namespace = "http://Zallevia.Scan.Services.InternetUpdate", IsNullable = false)]
    public class Directories
    {
        private Directory[] directoryField;

        [System.Xml.Serialization.XmlElementAttribute("Directory")]
        public Directory[] Directory
        {
            get {return this.directoryField;}
            set {this.directoryField = value;}
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://Zallevia.Scan.Services.InternetUpdate")]
    public class Directory
    {
        private DirectoryFile[] fileField;
        private Directory[] directory1Field;
        private string nameField;


        [System.Xml.Serialization.XmlElementAttribute("File")]
        public DirectoryFile[] File
        {
            get {return this.fileField;}
            set {this.fileField = value;}
        }

        [System.Xml.Serialization.XmlElementAttribute("Directory")]
        public Directory[] Directory1
        {
            get {return this.directory1Field;}
            set {this.directory1Field = value;}
        }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name
        {
            get {return this.nameField;}
            set {this.nameField = value;}
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://Zallevia.Scan.Services.InternetUpdate")]
    public class DirectoryFile
    {
        private DirectoryFileInformation[] informationField;
        private string nameField;
        private string versionInfoField;
        private string guidField;
        private string stateField;
        private string dateField;
        private string mD5Field;
        private string sizeField;

        [System.Xml.Serialization.XmlElementAttribute("Information")]
        public DirectoryFileInformation[] Information
        {
            get {return this.informationField;}
            set {this.informationField = value;}
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name
        {
            get {return this.nameField;}
            set {this.nameField = value;}
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VersionInfo
        {
            get {return this.versionInfoField;}
            set {this.versionInfoField = value;}
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Guid
        {
            get {return this.guidField;}
            set {this.guidField = value;}
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string State
        {
            get {return this.stateField;}
            set {this.stateField = value;}
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Date
        {
            get {return this.dateField;}
            set {this.dateField = value;}
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MD5
        {
            get {return this.mD5Field;}
            set {this.mD5Field = value;}
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string Size
        {
            get {return this.sizeField;}
            set {this.sizeField = value;}
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://Zallevia.Scan.Services.InternetUpdate")]
    public class DirectoryFileInformation
    {
        private string iSOLanguageField;
        private string valueField;


        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ISOLanguage
        {
            get {return this.iSOLanguageField;}
            set {this.iSOLanguageField = value;}
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get {return this.valueField;}
            set {this.valueField = value;}
        }
    }
}
