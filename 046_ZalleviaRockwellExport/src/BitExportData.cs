/*
 * Serializable record pairing a description with a bit position inside one byte.
 */
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export
{
    [IgnoreType]
    [System.Serializable]
    public class BitExportData 
    {
        public string Description { get; set; }

        public int BitPositionWithinByte { get; set; }
    }
}
