/*
 * Builds a fixed table of ENGP method numbers and their names. The constructor fills it, and each
 * new instance gets its own list of 22 entries.
 */
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.ENGP
{
    public class ENGPMethodIds
    {
        /// <summary>
        /// A public field, so callers can replace the list or edit its entries. The entries are
        /// written in ascending ID order, but nothing here depends on that order.
        /// </summary>
        public List<ENGPMethodId> ENGPMethods;

        public ENGPMethodIds()
        {
            // The IDs are not contiguous (for example 20008 is followed by 20020), so a lookup has
            // to search by ID rather than index into the list.
            this.ENGPMethods = new List<ENGPMethodId>()
            {
                new ENGPMethodId(1000, "getBufferSize"),
                new ENGPMethodId(20007, "getParameter"),
                new ENGPMethodId(20008, "setParameter"),
                new ENGPMethodId(20020, "resetDevice"),
                new ENGPMethodId(20021, "restartSystem"),
                new ENGPMethodId(20027, "getFullDiagnosticImage"),
                new ENGPMethodId(20031, "setIdentifyMode"),
                new ENGPMethodId(20040, "getApSystemState"),
                new ENGPMethodId(20041, "setApSystemState"),
                new ENGPMethodId(20042, "getFirmwareFileDataRequest"),
                new ENGPMethodId(20043, "writeFirmwareFileData"),
                new ENGPMethodId(20044, "updateFirmware"),
                new ENGPMethodId(20045, "resetFirmwareUpdateState"),
                new ENGPMethodId(20046, "getApProcessDataInput"),
                new ENGPMethodId(20047, "getApProcessDataOutput"),
                new ENGPMethodId(20059, "getFileSize"),
                new ENGPMethodId(20060, "fileOpen"),
                new ENGPMethodId(20061, "fileRead"),
                new ENGPMethodId(20062, "fileWrite"),
                new ENGPMethodId(20063, "fileClose"),
                new ENGPMethodId(20100, "startEngtTopologyScan"),
                new ENGPMethodId(20102, "getFileServiceType"),
            };
        }
    }
}
