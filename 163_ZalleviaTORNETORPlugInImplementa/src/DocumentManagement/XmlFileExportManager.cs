/*
 * Writes a list of export entries to an XML file as an ObjectList root with one Object element per
 * entry. Each Object holds Index, Subindex, DataType and Value child elements. The document is
 * built in memory and saved in one step at the end. An entry with an unsupported DataType
 * therefore throws before anything reaches the file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    public class XmlFileExportManager : IExportParameterManager
    {
        public void Export(List<ExportEntry> entries, string fileName, string comment)
        {
            XmlDocument doc = new XmlDocument();

            // The declaration names utf-8 as the encoding and leaves standalone unset.
            XmlDeclaration declaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            XmlElement objectListElement = doc.CreateElement("ObjectList");

            // DocumentElement is still null here, so InsertBefore makes the declaration the first
            // node, and the root element is appended after it.
            doc.InsertBefore(declaration, doc.DocumentElement);
            doc.AppendChild(objectListElement);

            foreach (ExportEntry entry in entries)
            {
                XmlElement objectElement = doc.CreateElement("Object");
                // Appending keeps the objects in the order of the list, so the first entry
                // comes first in the file.
                doc.DocumentElement.AppendChild(objectElement);

                XmlElement indexElement = doc.CreateElement("Index");
                XmlElement subindexElement = doc.CreateElement("Subindex");
                XmlElement dataTypeElement = doc.CreateElement("DataType");
                XmlElement valueElement = doc.CreateElement("Value");

                XmlText indexText = doc.CreateTextNode(
                    entry.ObjectIndex.ToString(CultureInfo.CurrentCulture));

                XmlText subindexText = doc.CreateTextNode(
                    entry.ObjectSubindex.ToString(CultureInfo.CurrentCulture));

                // Unlike the text exporters, this writes the data type by its enum name rather
                // than its numeric value.
                XmlText dataTypeText = doc.CreateTextNode(
                    entry.DataType.ToString());

                string str;
                // The value comes from the ObjectData field that matches DataType. Numbers use the
                // current culture, and the three string types share one branch.
                switch (entry.DataType)
                {
                    case DataType.UInt08:
                        str = entry.ObjectData.UInt08.ToString(CultureInfo.CurrentCulture);
                        break;
                    case DataType.UInt16:
                        str = entry.ObjectData.UInt16.ToString(CultureInfo.CurrentCulture);
                        break;
                    case DataType.UInt32:
                        str = entry.ObjectData.UInt32.ToString(CultureInfo.CurrentCulture);
                        break;
                    case DataType.UInt64:
                        str = entry.ObjectData.UInt64.ToString(CultureInfo.CurrentCulture);
                        break;
                    case DataType.SInt08:
                        str = entry.ObjectData.SInt08.ToString(CultureInfo.CurrentCulture);
                        break;
                    case DataType.SInt16:
                        str = entry.ObjectData.SInt16.ToString(CultureInfo.CurrentCulture);
                        break;
                    case DataType.SInt32:
                        str = entry.ObjectData.SInt32.ToString(CultureInfo.CurrentCulture);
                        break;
                    case DataType.SInt64:
                        str = entry.ObjectData.SInt64.ToString(CultureInfo.CurrentCulture);
                        break;
                    case DataType.String16:
                    case DataType.String32:
                    case DataType.String64:
                        str = entry.ObjectData.String;
                        break;
                    // An unsupported DataType aborts the whole export, and no file is saved.
                    default: throw new ArgumentOutOfRangeException();
                }

                var valueText = doc.CreateTextNode(str);

                // The children are appended in a fixed order, so every Object lists Index,
                // Subindex, DataType and Value in that order. Their text nodes are attached
                // afterwards, which gives the same tree as attaching them first.
                objectElement.AppendChild(indexElement);
                objectElement.AppendChild(subindexElement);
                objectElement.AppendChild(dataTypeElement);
                objectElement.AppendChild(valueElement);

                indexElement.AppendChild(indexText);
                subindexElement.AppendChild(subindexText);
                dataTypeElement.AppendChild(dataTypeText);
                valueElement.AppendChild(valueText);
            }

            // Save writes the finished document to the given path.
            doc.Save(fileName);
        }
    }
}
