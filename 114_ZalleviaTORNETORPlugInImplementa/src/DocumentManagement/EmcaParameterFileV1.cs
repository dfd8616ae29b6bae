/*
 * Describes the version 1 parameter file. It reports firmware version 0.1 but throws
 * NotSupportedException from Save and from both OpenDocument overloads, so it can be constructed
 * and registered but not read or written.
 */
using System;
using System.IO;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.DocumentManagement
{
    public class EmcaParameterFileV1 : ZalleviaParameterFileV1
    {
        private readonly Version _v1ParameterFileFirmwareVersion = new Version(0, 1);

        public EmcaParameterFileV1()
        {
            // The base fields are ushort, so the Version components are narrowed, and 0 and 1 fit
            // without loss.
            base.FirmwareMajorVersion = (ushort)this._v1ParameterFileFirmwareVersion.Major;
            base.FirmwareMinorVersion = (ushort)this._v1ParameterFileFirmwareVersion.Minor;
        }

        public override void Save(Stream stream)
        {
            throw new NotSupportedException();
        }

        public override void OpenDocument(Stream stream)
        {
            throw new NotSupportedException();
        }

        public override void OpenDocument(Stream stream, string path)
        {
            throw new NotSupportedException();
        }
    }
}
