/*
 * Format-1 parameter file that records firmware 1.0 when constructed and is never written: Save
 * always throws NotSupportedException, whatever stream is passed.
 */
using System;
using System.IO;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.DocumentManagement
{
    public class CmmoStParameterFileV1 : ZalleviaParameterFileV1
    {
        private readonly Version _v1ParameterFileFirmwareVersion = new Version(1, 0);

        public CmmoStParameterFileV1()
        {
            // Version components are int; casting them to ushort keeps small values such as these
            // unchanged.
            FirmwareMajorVersion = (ushort)_v1ParameterFileFirmwareVersion.Major;
            FirmwareMinorVersion = (ushort)_v1ParameterFileFirmwareVersion.Minor;
        }

        public override void Save(Stream stream)
        {
            throw new NotSupportedException();
        }
    }
}
