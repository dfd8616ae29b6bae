/*
 * Specializes the generic package manager for firmware, fixing its info type to
 * AdapterFirmwareInfo and its reader type to IFirmwareReader; each public method passes its
 * arguments unchanged to the matching base method and returns that result.
 */
using System.Collections.Generic;
using System.IO;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.Package.Adapter;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.FirmwareAdapter
{
    public class Manager : PackageManager<AdapterFirmwareInfo, IFirmwareReader>
    {
        protected override string PackageAssemblyNameDiscriminator => "Firmware";

        /// <summary>
        /// The directory argument, including its null default, goes straight to the base
        /// constructor.
        /// </summary>
        public Manager(string firmwareAdapterDirectory = null) : base(firmwareAdapterDirectory)
        {
        }

        public List<IFirmwareReader> GetMatchingFirmwareReaders(string filePath = null)
        {
            return base.GetMatchingPackageReaders(filePath);
        }

        public List<IFirmwareReader> GetMatchingFirmwareReaders(Stream stream, string fileName)
        {
            return base.GetMatchingPackageReaders(stream, fileName);
        }

        /// <summary>
        /// Returns the base tuple as is, pairing the firmware info with the reader result.
        /// </summary>
        public (AdapterFirmwareInfo Info, ReaderResult Result) GetFirmwareInfo(IFirmwareReader reader,
            string filePath)
        {
            return base.GetPackageInfo(reader, filePath);
        }
    }
}
