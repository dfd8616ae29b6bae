/*
 * Builds a firmware update package at construction from a single stream, a stream with one or
 * several offset mappings, or a sequence of stream and mapping-array pairs, passing each to the
 * base class's protected add helpers; this type has no public add methods, so its contents are set
 * in the constructor.
 */
#region Using Directives

using System.Collections;
using System.Collections.Generic;
using System.IO;
using Zallevia.Engp.Factory.Methods.FirmwareUpdate;

#endregion

namespace Zallevia.Engp.Workflows.FirmwareUpdate
{
    public class FirmwareUpdatePackage : FirmwareUpdatePackageBase
    {
        public FirmwareUpdatePackage(Stream firmwareStream)
        {
            DoAdd(firmwareStream);
        }

        public FirmwareUpdatePackage(Stream firmwareStream, FirmwareOffsetMapping mapping)
        {
            DoAdd(firmwareStream, mapping);
        }

        public FirmwareUpdatePackage(Stream firmwareStream, FirmwareOffsetMapping[] mappings)
        {
            DoAddRange(firmwareStream, mappings);
        }

        public FirmwareUpdatePackage(IEnumerable<(Stream firmwareStream, FirmwareOffsetMapping[] mappings)> packageDefinitions)
        {
            // A stream that appears in two entries is kept once, and the mappings from both
            // entries are joined under it.
            foreach ((Stream firmwareStream, FirmwareOffsetMapping[] mappings) in packageDefinitions)
            {
                DoAddRange(firmwareStream, mappings);
            }
        }
    }
}
