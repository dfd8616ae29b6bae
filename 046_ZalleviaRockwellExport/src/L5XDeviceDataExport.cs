/*
 * Serializable top-level container holding an array of per-device export records.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export
{
    [IgnoreType]
    [Serializable]
    public class L5XDeviceDataExport
    {
        public DeviceExportData[] Data { get; set; }
    }
}
