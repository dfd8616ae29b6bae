using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    /// <summary>
    /// Writes one line per entry using the column layout given by Format in the subclass.
    /// </summary>
    public abstract class TextExportManager : IExportParameterManager
    {
        /// <summary>
        /// Must take exactly four placeholders: index, subindex, data type number, value.
        /// </summary>
        protected abstract string Format { get; }

        public void Export(List<ExportEntry> entries, string fileName, string comment)
        {
            // Creating the writer overwrites any existing file.
            using (StreamWriter outputFile = new StreamWriter(fileName))
            {
                foreach (ExportEntry entry in entries)
                {
                    string valStr;
                    switch (entry.DataType)
                    {
                        case DataType.UnsignedInteger8:
                            valStr = entry.ObjectData.UInt08.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.UnsignedInteger16:
                            valStr = entry.ObjectData.UInt16.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.UnsignedInteger32:
                            valStr = entry.ObjectData.UInt32.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.UnsignedInteger64:
                            valStr = entry.ObjectData.UInt64.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.SignedInteger8:
                            valStr = entry.ObjectData.SInt08.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.SignedInteger16:
                            valStr = entry.ObjectData.SInt16.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.SignedInteger32:
                            valStr = entry.ObjectData.SInt32.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.SignedInteger64:
                            valStr = entry.ObjectData.SInt64.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.VisibleString:
                        case DataType.OctetString:
                        case DataType.UnicodeString:
                            valStr = entry.ObjectData.String;
                            break;
                        default:
                            // An unsupported type stops the export and leaves the lines already
                            // written in the file.
                            throw new ArgumentOutOfRangeException();
                    }

                    // The data type is written as its underlying integer, so changing the enum
                    // values changes exported files.
                    outputFile.WriteLine(string.Format(CultureInfo.CurrentCulture, Format,
                        entry.ObjectIndex, entry.ObjectSubindex, (int)entry.DataType, valStr));
                }
            }
        }
    }
}
