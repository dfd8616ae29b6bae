/*
 * DeviceRepositoryData with an unsigned Version number added beside the inherited Revision.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract.Device
{
    [Serializable]
    [IgnoreType]
    public class DeviceRepositoryData2 : DeviceRepositoryData
    {
       public uint Version { get; set; }
    }
}
