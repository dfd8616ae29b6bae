/*
 * Reads and writes two length-prefixed strings, software revision then hardware revision, each
 * with the default 255-byte cap; WriteTo and ReadFrom must keep the same order.
 */
using System;

namespace Zallevia.Smi.Data
{
    /// <summary>
    /// Revision info. Returned with a ReadRequest to Device Param VarAddress.
    /// </summary>
    [Serializable]
    public class RevisionInfo : DataObject
    {
        public PString SwRevision { get; } = new PString();
        public PString HwRevision { get; } = new PString();

        public override void WriteTo(SmiBinaryWriter writer)
        {
            SwRevision.WriteTo(writer);
            HwRevision.WriteTo(writer);
        }

        public override void ReadFrom(SmiBinaryReader reader)
        {
            SwRevision.ReadFrom(reader);
            HwRevision.ReadFrom(reader);
        }
    }
}
