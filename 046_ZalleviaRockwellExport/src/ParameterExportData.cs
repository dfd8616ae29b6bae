/*
 * Serializable startup parameter that adds a name and a bit-coded flag to ByteExportData's value
 * and bit comments.
 */
using System;

namespace Zallevia.Rockwell.Export
{
    [Zallevia.Plugin.Contract.Annotations.IgnoreType]
    [Serializable]
    public class ParameterExportData : ByteExportData
    {
        public string Name { get; set; }

        public bool IsBitCoded { get; set; }
    }
}
