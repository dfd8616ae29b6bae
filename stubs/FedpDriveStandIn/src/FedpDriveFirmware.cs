// Stand-in for a drive that speaks FEDP: the firmware download (service WriteFirmwareFile). As a drive does, it keeps the
// firmware file it is given and from then on reports the version the file's header names (object FirmwareVersion).
using System;
using System.Collections.Generic;
using System.Linq;

namespace FedpDriveStandIn
{
    public partial class FedpDrive
    {
        /// <summary>The firmware header's main controller version (major, minor, patch, build: UInt16 each) starts here.</summary>
        private const int FirmwareVersionOffset = 144;

        /// <summary>The firmware file the drive was given last (null: none yet).</summary>
        public byte[] FirmwareFile { get; private set; }

        /// <summary>A firmware file was written: a file too short for its header is refused (error in data).</summary>
        private byte FirmwareWritten(byte[] file)
        {
            if (file.Length < FirmwareVersionOffset + 8) return AckErrorInData;
            FirmwareFile = file;
            string version = string.Join(".", Enumerable.Range(0, 4).Select(i => BitConverter.ToUInt16(file, FirmwareVersionOffset + 2 * i)));
            KeyValuePair<int, int> o;
            if (ObjectsByName.TryGetValue("FirmwareVersion", out o))
            {
                long key = Key(o.Key, o.Value);
                objects[key] = new KeyValuePair<byte, byte[]>(objects[key].Key, Text(objects[key].Value.Length, version));
            }
            return AckOk;
        }
    }
}
