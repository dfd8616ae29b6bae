/*
 * Serializable value-type record naming one channel with its direction, CLR data type and bit
 * count.
 */
using System;

namespace Zallevia.Rockwell.Export
{
    [Zallevia.Plugin.Contract.Annotations.IgnoreType]
    [Serializable]
    public struct ChannelExportData
    {
        public string Name { get; set; }
        public ChannelDirection Direction { get; set; }
        public Type DataType { get; set; }
        public int Bits { get; set; }
    }
}
