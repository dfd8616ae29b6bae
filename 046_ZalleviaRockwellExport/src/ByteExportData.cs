/*
 * Serializable byte value carried together with an array of per-bit description entries.
 */
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export
{
    [IgnoreType]
    [System.Serializable]
    public class ByteExportData 
    {
        public BitExportData[] Comments { get; set; }

        public byte Value { get; set; }
    }
}
