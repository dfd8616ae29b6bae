/*
 * Format-2 parameter file that records firmware 1.2 when constructed and is never written: Save
 * always throws NotSupportedException, whatever stream is passed.
 */
using System;
using System.IO;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.DocumentManagement
{
    public class CmmoStParameterFileV2 : ZalleviaParameterFileV2
    {
        private readonly Version _v2ParameterFileFirmwareVersion = new Version(1, 2);

        public CmmoStParameterFileV2()
        {
            // Version components are int; casting them to ushort keeps small values such as these
            // unchanged.
            FirmwareMajorVersion = (ushort)_v2ParameterFileFirmwareVersion.Major;
            FirmwareMinorVersion = (ushort)_v2ParameterFileFirmwareVersion.Minor;
        }

        public override void Save(Stream stream)
        {
            throw new NotSupportedException();
        }
    }
}
