using System.Collections.Generic;

namespace Zallevia.Scan
{
    /// <summary>
    /// A list of scanned devices.
    /// </summary>
    public class ScanInformationVarList : List<ScanInformationVar>
    {
        public ScanInformationVarList()
        {
        }

        public ScanInformationVarList(IEnumerable<ScanInformationVar> devices) : base(devices)
        {
        }
    }
}
