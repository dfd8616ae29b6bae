/*
 * Writes a list of export entries to a text file, one line per entry, using the line layout a
 * subclass supplies through Format. Each entry's value is taken from the ObjectData field that
 * matches its DataType and turned into text. The index, subindex, numeric type code and value are
 * then placed into the layout.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    public abstract class TextExportManager : IExportParameterManager
    {
        /// <summary>
        /// A composite format string with four placeholders: {0} the index, {1} the subindex, {2}
        /// the DataType as an integer, and {3} the value text.
        /// </summary>
        protected abstract string Format { get; }

        public void Export(List<ExportEntry> entries, string fileName, string comment)
        {
            // The StreamWriter creates or overwrites the file and is disposed when the loop ends
            // or throws. A failed export therefore leaves behind the lines already written.
            using (StreamWriter outputFile = new StreamWriter(fileName))
            {
                foreach (ExportEntry entry in entries)
                {
                    string valStr;
                    switch (entry.DataType)
                    {
                        case DataType.UInt08:
                            // Numbers are formatted with the current culture, so the text can
                            // differ between machines with different regional settings.
                            valStr = entry.ObjectData.UInt08.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.UInt16:
                            valStr = entry.ObjectData.UInt16.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.UInt32:
                            valStr = entry.ObjectData.UInt32.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.UInt64:
                            valStr = entry.ObjectData.UInt64.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.SInt08:
                            valStr = entry.ObjectData.SInt08.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.SInt16:
                            valStr = entry.ObjectData.SInt16.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.SInt32:
                            valStr = entry.ObjectData.SInt32.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.SInt64:
                            valStr = entry.ObjectData.SInt64.ToString(CultureInfo.CurrentCulture);
                            break;
                        case DataType.String16:
                        case DataType.String32:
                        case DataType.String64:
                            valStr = entry.ObjectData.String;
                            break;
                        default:
                            // Any other DataType stops the whole export at that entry.
                            throw new ArgumentOutOfRangeException();
                    }

                    outputFile.WriteLine(string.Format(CultureInfo.CurrentCulture, Format,
                        entry.ObjectIndex, entry.ObjectSubindex, (int)entry.DataType, valStr));
                }
            }
        }
    }
}
