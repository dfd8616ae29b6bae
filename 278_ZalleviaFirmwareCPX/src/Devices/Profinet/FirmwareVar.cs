/*
 * Profinet form of the CPX firmware record that adds a "Data" array holding the image as text
 * lines: each line is one chunk written as two-digit upper-case hex bytes separated by single
 * spaces. AddDataItem encodes a chunk into a new line, and the Data getter parses all lines back
 * into one array in order.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Zallevia.EditorSDK.Data;

namespace Zallevia.Firmware.CPX.Devices.Profinet
{
    public class FirmwareVar : Firmware.CPX.FirmwareVar
    {
        /// <summary>
        /// Hides the base constant; the default constructor passes this value 1 to the base.
        /// </summary>
        public new const int DEFAULT_STRUCT_VERSION = 1;
        public const string DATA = "Data";

        private const string seperator = " ";

        private readonly ArrayVar dataVar;
        public FirmwareVar()
            : base(DEFAULT_STRUCT_VERSION)
        {
            SetName(FIRMWARE);
            Add(dataVar = new ArrayVar(DATA, new StringVar("Line")));
            var now = System.DateTime.Now;
            // Rebuilding the date drops milliseconds, keeping only whole seconds of the local
            // time.
            Date = new System.DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
            ProtocolName = "PROFINET IO";
        }

        /// <summary>
        /// Copies only the base fields and starts with an empty data array.
        /// </summary>
        public FirmwareVar(Firmware.CPX.FirmwareVar source)
            : base(source.StructVersion)
        {
            Add(dataVar = new ArrayVar(DATA, new StringVar("Line")));
            StructVersion = source.StructVersion;
            DeviceName = source.DeviceName;
            DeviceType = source.DeviceType;
            ModuleCodes = source.ModuleCodes;
            Filename = source.Filename;
            Date = source.Date;
            SWRevision = source.SWRevision;
            HWRevisions = source.HWRevisions;
            ProtocolName = source.ProtocolName;
            ReleaseNotes = source.ReleaseNotes;
        }

        protected FirmwareVar(FirmwareVar source, bool beginInit, bool excludeExpressions)
            : base((Firmware.CPX.FirmwareVar)source, beginInit, excludeExpressions)
        {
            // The data array is not added here but looked up by name among the entries the base
            // copied, so the source must contain "Data".
            dataVar = (ArrayVar)this[DATA];
        }

        public void AddDataItem(byte[] value)
        {
            var strVar = (StringVar)dataVar.AddNew();
            // For example, {0x0A, 0xFF} becomes "0A FF".
            strVar.Value = ToString(value, "X2", seperator);
        }

        public byte[] Data
        {
            get
            {
                var result = new List<byte>();
                foreach (StringVar line in dataVar)
                {
                    // Each access re-parses every line and returns a new array; a line with a
                    // non-hex token makes byte.Parse throw FormatException.
                    var split = line.Value.Split(seperator[0]);
                    foreach (var s in split)
                        result.Add(byte.Parse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                }

                return result.ToArray();
            }
        }

        public void ClearData()
        {
            // Does nothing while dataVar is still unassigned.
            dataVar?.Clear();
        }

        static string ToString(byte[] source, string format, string seperator)
        {
            var sb = new StringBuilder(100);

            for (var i = 0; i < source.Length; i++)
                sb.Append(source[i].ToString(format)).Append(seperator);

            // Drops the trailing separator; an empty array makes the length negative and throws,
            // and CreateContainerFile only passes non-empty chunks.
            return sb.ToString(0, sb.Length - seperator.Length);
        }
    }
}
