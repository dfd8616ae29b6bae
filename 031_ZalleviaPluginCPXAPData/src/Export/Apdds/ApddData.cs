/*
 * Holds the device descriptions that the APDD export serializer writes out as JSON.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;
using Zallevia.Plugin.CPX_AP.Data.DeviceDescription;

namespace Zallevia.Plugin.CPX_AP.Data.Export.Apdds
{
    [Serializable]
    [IgnoreType]
    public class ApddData
    {
        public ApDeviceDescription[] DeviceDescriptions { get; set; }
    }
}
