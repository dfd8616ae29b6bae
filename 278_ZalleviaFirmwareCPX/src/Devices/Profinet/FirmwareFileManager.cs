/*
 * Holds one Profinet FirmwareVar record, which is a firmware image plus its metadata, and moves it
 * between three forms: a container file, the raw native binary, and a new container built from a
 * raw binary. The load methods clear the current record and hand it to a FirmwareContainer as the
 * template. After parsing, they replace the record with the container's first FirmwareVar.
 * WriteNativeFirmwareData writes the record's decoded bytes to a file. CreateContainerFile reads
 * the file named by the record's "Filename" entry in 40-byte lines and saves a compact container
 * under OutputFileName. Every property and method works on the same CurrentFWVar, so a load
 * discards values that the setters wrote before it.
 */
using System;
using System.Collections.Generic;

using System.IO;
using Zallevia.Common.Xml;
using Zallevia.Data;
using Zallevia.EditorSDK.Data;

namespace Zallevia.Firmware.CPX.Devices.Profinet
{
    public class FirmwareFileManager
    {
        public FirmwareFileManager()
        {
            // Starts with a fresh record so the load methods always have a template to clear and
            // pass to the container.
            CurrentFWVar = new FirmwareVar();
            // The output name is kept outside the record, so loading a container replaces
            // CurrentFWVar but leaves this value untouched.
            OutputFilenameVar = new StringVar("OutputFilename");
        }

        /// <summary>
        /// Replaced by every load with the record that the container parsed, so references to the
        /// old record go stale.
        /// </summary>
        private FirmwareVar CurrentFWVar { get; set; }

        private StringVar OutputFilenameVar { get; }

        public virtual string InputFileName
        {
            get => CurrentFWVar.Filename;
            set => CurrentFWVar.Filename = value;
        }

        public virtual string OutputFileName
        {
            get => OutputFilenameVar.Value;
            set => OutputFilenameVar.Value = value;
        }

        public virtual string GetReleaseNote(string language, string fallbackLanguage = "EN")
        {
            return CurrentFWVar.GetReleaseNote(language, fallbackLanguage);
        }

        public virtual DateTime ReleaseDate
        {
            get => CurrentFWVar.Date;
            set => CurrentFWVar.Date = value;
        }

        public virtual string DeviceType
        {
            // These string properties reach the record's fields by entry name through its indexer;
            // the setters assign the raw string to the entry's Value.
            get => CurrentFWVar["DeviceType"].Value.StringValue;
            set => CurrentFWVar["DeviceType"].Value = value;
        }

        public virtual string SoftwareRevision
        {
            get => CurrentFWVar["SWRevision"].Value.StringValue;
            set => CurrentFWVar["SWRevision"].Value = value;
        }

        /// <summary>
        /// String view of the "HWRevisions" entry; GetHardwareRevisions reads the typed HWRevisions
        /// property instead, and CheckFirmware matches against that array.
        /// </summary>
        public virtual string HardwareRevisions
        {
            get => CurrentFWVar["HWRevisions"].Value.StringValue;
            set => CurrentFWVar["HWRevisions"].Value = value;
        }

        public virtual int[] GetHardwareRevisions()
        {
            return CurrentFWVar.HWRevisions;
        }

        public virtual string ProtocolName
        {
            get => CurrentFWVar["ProtocolName"].Value.StringValue;
            set => CurrentFWVar["ProtocolName"].Value = value;
        }

        public virtual void AddModuleCode(uint moduleCode, uint subModuleCode)
        {
            CurrentFWVar.AddModuleCode(moduleCode, subModuleCode);
        }

        public virtual void AddReleaseNote(string language, string note)
        {
            CurrentFWVar.AddReleaseNote(language, note);
        }

        /// <summary>
        /// Flattens the "ModuleCodes" array into index-prefixed keys; two entries give
        /// "[0]ModuleCode", "[0]SubModuleCode", "[1]ModuleCode", "[1]SubModuleCode", and an empty
        /// array gives an empty dictionary.
        /// </summary>
        public virtual Dictionary<string, object> GetModuleCodeInformations()
        {
            var result = new Dictionary<string, object>();
            var moduleCodes = (ArrayVar)CurrentFWVar["ModuleCodes"];
            var cnt = 0;
            foreach (ModuleVar v in moduleCodes)
            {
                result.Add(string.Format("[{0}]ModuleCode", cnt), v.ModuleCode);
                result.Add(string.Format("[{0}]SubModuleCode", cnt), v.SubModuleCode);
                cnt++;
            }
            return result;
        }

        public virtual string GetReleaseSWRevision()
        {
            return CurrentFWVar.SWRevision;
        }

        public virtual bool ContainsModuleCode(uint moduleCode, uint subModuleCode)
        {
            return CurrentFWVar.ContainsModuleCode(moduleCode, subModuleCode);
        }

        public virtual void LoadContainerFile(DataReader file)
        {
            // Clearing data, release notes and module codes first keeps leftovers of the previous
            // firmware out of the template that the container fills.
            CurrentFWVar.Filename = file.Name;
            CurrentFWVar.ClearData();
            CurrentFWVar.ClearReleaseNotes();
            CurrentFWVar.ClearModuleCodes();
            // After LoadData the parsed record is read back from FirmwareVars[0]; the cast throws
            // InvalidCastException if that entry is not a Profinet FirmwareVar.
            var fc = new FirmwareContainer(0, CurrentFWVar);
            // The stream created here is disposed after loading, unlike the Stream overload, which
            // leaves the caller's stream open.
            using (var stream = file.CreateStream())
                fc.LoadData(stream, null, Zallevia.Common.Xml.Uri.Empty);
            CurrentFWVar = (FirmwareVar)fc.FirmwareVars[0];
        }

        public virtual void LoadContainerFile(Stream stream)
        {
            // A raw stream has no name, so the record's file name is set to empty.
            CurrentFWVar.Filename = string.Empty;
            CurrentFWVar.ClearData();
            CurrentFWVar.ClearReleaseNotes();
            CurrentFWVar.ClearModuleCodes();
            var fc = new FirmwareContainer(0, CurrentFWVar);
            fc.LoadData(stream, null, Zallevia.Common.Xml.Uri.Empty);
            CurrentFWVar = (FirmwareVar)fc.FirmwareVars[0];
        }

        public virtual void LoadContainerFileHeader(DataReader file)
        {
            CurrentFWVar.Filename = file.Name;
            CurrentFWVar.ClearData();
            CurrentFWVar.ClearReleaseNotes();
            CurrentFWVar.ClearModuleCodes();
            var fc = new FirmwareContainer(0, CurrentFWVar);
            // Reads only the header through the reader itself, so the record keeps no image data
            // after this call.
            fc.LoadHeader(file);
            CurrentFWVar = (FirmwareVar)fc.FirmwareVars[0];
        }

        public virtual void WriteNativeFirmwareData(string file)
        {
            // FileMode.Create truncates an existing file; Data re-parses all hex lines into a new
            // array, which the foreach reads once.
            var stream = new FileStream(file, FileMode.Create);
            foreach (var b in CurrentFWVar.Data)
                stream.WriteByte(b);
            stream.Close();
        }

        /// <summary>
        /// Returns null on success and the exception message on any failure, so callers must check
        /// the result rather than catch.
        /// </summary>
        public string CreateContainerFile()
        {
            try
            {
                var stream = File.OpenRead((string)CurrentFWVar["Filename"].Value);
                int b;
                // One 40-byte buffer is reused for every line; this is possible because
                // AddDataItem turns the bytes into a string at once. For example, a 100-byte file
                // gives two 40-byte lines and one 20-byte line.
                var dataLine = new byte[40];

                CurrentFWVar.ClearData();

                var dataLineLen = 0;
                while ((b = stream.ReadByte()) != -1)
                {
                    dataLine[dataLineLen++] = (byte)b;
                    if (dataLineLen != 40) continue;
                    CurrentFWVar.AddDataItem(dataLine);
                    dataLineLen = 0;
                }

                // The tail is copied to an exact-length array so stale bytes from the previous
                // full line are not encoded; an empty file adds no lines at all.
                if (dataLineLen != 0)
                {
                    var copy = new byte[dataLineLen];
                    Array.Copy(dataLine, copy, dataLineLen);
                    CurrentFWVar.AddDataItem(copy);
                }

                stream.Close();

                // A separate container with a fresh template record receives CurrentFWVar and is
                // saved to the output name.
                var fileContainer = new FirmwareContainer(0, new FirmwareVar());
                fileContainer.AddFirmwareVar(CurrentFWVar);
                fileContainer.SaveCompactData(OutputFilenameVar.Value);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return null;
        }
    }
}
