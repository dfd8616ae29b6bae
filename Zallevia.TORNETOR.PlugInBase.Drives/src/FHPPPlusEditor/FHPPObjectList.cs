// The EMCA's data manager loads the device's FHPP object list from its XML file and reads the FHPP+ monitor data object
// by object; its print manager prints the objects of an FHPP+ message.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor.Interfaces;

namespace Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor.Classes
{
    /// <summary>The data type of an FHPP object (unsigned or signed, 8 to 64 bits).</summary>
    public enum FHPPObjectDataType
    {
        U8,
        S8,
        U16,
        S16,
        U32,
        S32,
        U64,
        S64
    }

    /// <summary>How an FHPP object may be accessed.</summary>
    public enum FHPPObjectAccessType
    {
        ReadOnly,
        WriteOnly,
        ReadWrite
    }

    /// <summary>What an FHPP object holds: a value, or one of the kinds the FHPP+ monitor treats apart.</summary>
    public enum FHPPObjectType
    {
        Value,
        Mode,
        FreeProgrammableCounters,
        ErrorCode,
        WarningCode,
        Reserved
    }

    /// <summary>An object of the FHPP parameter channel: its name (a translation key), PNU, index and data type.</summary>
    public class FHPPObject
    {
        public FHPPObject(string name, int pnu, int index, FHPPObjectDataType dataType, FHPPObjectAccessType accessType)
            : this(name, pnu, index, dataType, accessType, FHPPObjectType.Value)
        {
        }

        public FHPPObject(string name, int pnu, int index, FHPPObjectDataType dataType, FHPPObjectAccessType accessType, FHPPObjectType objectType)
        {
            Name = name;
            PNU = pnu;
            Index = index;
            DataType = dataType;
            AccessType = accessType;
            ObjectType = objectType;
        }

        public string Name { get; private set; }

        public int PNU { get; private set; }

        public int Index { get; private set; }

        public FHPPObjectDataType DataType { get; private set; }

        public FHPPObjectAccessType AccessType { get; private set; }

        public FHPPObjectType ObjectType { get; private set; }

        /// <summary>The bytes the object takes in a message (1, 2, 4 or 8 after its data type).</summary>
        public int Length
        {
            get
            {
                switch (DataType)
                {
                    case FHPPObjectDataType.U8:
                    case FHPPObjectDataType.S8:
                        return 1;
                    case FHPPObjectDataType.U16:
                    case FHPPObjectDataType.S16:
                        return 2;
                    case FHPPObjectDataType.U32:
                    case FHPPObjectDataType.S32:
                        return 4;
                    default:
                        return 8;
                }
            }
        }
    }

    /// <summary>
    /// The FHPP objects of a device, looked up by PNU and index. The XML file lists them as
    /// &lt;FHPPObject Name=".." PNU=".." Index=".." DataType="U8|S8|..|S64" AccessType="ReadOnly|WriteOnly|ReadWrite"
    /// ObjectType="Value|Mode|.."/&gt; elements (ObjectType may be left out: a value); PNU and index decimal or 0x-hex.
    /// </summary>
    public class FHPPObjectList : IFHPPObjectList
    {
        private readonly List<FHPPObject> objects = new List<FHPPObject>();

        /// <summary>The object of the PNU and index; null if the list has none.</summary>
        public FHPPObject this[int pnu, int index]
        {
            get { return objects.FirstOrDefault(o => o.PNU == pnu && o.Index == index); }
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public void Add(FHPPObject fhppObject)
        {
            objects.Add(fhppObject);
        }

        /// <summary>Adds the objects the XML file lists.</summary>
        public void LoadFromXml(string path)
        {
            XDocument document = XDocument.Load(path);
            foreach (XElement element in document.Descendants("FHPPObject"))
            {
                string objectType = (string)element.Attribute("ObjectType");
                objects.Add(new FHPPObject(
                    (string)element.Attribute("Name"),
                    ParseNumber((string)element.Attribute("PNU")),
                    ParseNumber((string)element.Attribute("Index")),
                    (FHPPObjectDataType)Enum.Parse(typeof(FHPPObjectDataType), (string)element.Attribute("DataType"), true),
                    (FHPPObjectAccessType)Enum.Parse(typeof(FHPPObjectAccessType), (string)element.Attribute("AccessType"), true),
                    string.IsNullOrEmpty(objectType) ? FHPPObjectType.Value : (FHPPObjectType)Enum.Parse(typeof(FHPPObjectType), objectType, true)));
            }
        }

        private static int ParseNumber(string text)
        {
            text = text.Trim();
            return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? int.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture)
                : int.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
