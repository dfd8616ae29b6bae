/*
 * Serializable per-module record holding module code and parameter length as byte arrays, plus
 * startup parameters, channels and a name.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Rockwell.Export
{
    [IgnoreType]
    [Serializable]
    public class DeviceExportData
    {
        public ByteExportData[] ModuleCode { get; set; }

        public ByteExportData[] ParameterLength { get; set; }

        /// <summary>
        /// Each element also carries the Value and Comments inherited from ByteExportData.
        /// </summary>
        public ParameterExportData[] StartupParameters { get; set; }

        public ChannelExportData[] Channels { get; set; }

        public string ModuleName { get; set; }
    }
}
