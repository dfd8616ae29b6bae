/*
 * Collects streams and mappings step by step through public wrappers over the base helpers, then
 * ToPackage copies the current contents into a separate package.
 */
#region Using Directives

using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.Engp.Factory.Methods.FirmwareUpdate;

#endregion

namespace Zallevia.Engp.Workflows.FirmwareUpdate
{
    public class FirmwareUpdatePackageBuilder : FirmwareUpdatePackageBase
    {
        public void Add(Stream firmwareStream)
        {
            DoAdd(firmwareStream);
        }

        public void Add(Stream firmwareStream, FirmwareOffsetMapping mapping)
        {
            DoAdd(firmwareStream, mapping);
        }

        public void AddRange(Stream firmwareStream, IEnumerable<FirmwareOffsetMapping> mappings)
        {
            DoAddRange(firmwareStream, mappings);
        }

        public FirmwareUpdatePackage ToPackage()
        {
            // ToArray copies each pair with a new mapping array, so later adds to the builder
            // leave the package unchanged, although both share the same stream objects.
            return new FirmwareUpdatePackage(this.ToArray());
        }
    }
}
