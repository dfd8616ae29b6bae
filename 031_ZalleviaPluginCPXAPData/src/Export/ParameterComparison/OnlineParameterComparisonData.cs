// The binary package of online parameter comparison data, as
// ParameterComparisonDataSerializer writes it and OnlineModeManager reads it.
using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Models;

namespace Zallevia.Plugin.CPX_AP.Data.Export.ParameterComparison
{
    /// <summary>
    /// Comparison data of one plug-in component: one result per device of the terminal.
    /// </summary>
    [Serializable]
    public class OnlineParameterComparisonData
    {
        public List<Result<DeviceParameterComparisonData>> Data { get; set; } = new List<Result<DeviceParameterComparisonData>>();
    }

    /// <summary>
    /// The compared parameters of one device, taken after its initial parameters were read online.
    /// </summary>
    [Serializable]
    public class DeviceParameterComparisonData
    {
        public Guid EngineeringComponentId { get; set; }

        public SerializableParameterComparisonEntry[] ParameterComparisonData { get; set; }
    }
}
