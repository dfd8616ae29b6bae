using System;
using System.Collections.Generic;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.DataModel;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Models;

namespace Zallevia.Plugin.IOLink
{
    /// <summary>
    /// The comparison of the plug-in's data model with the device: one entry per writable parameter whose project value
    /// differs from the value read from the device.
    /// </summary>
    internal sealed class ParameterComparisonService
    {
        private readonly Func<IDataModel> _getDataModel;

        public ParameterComparisonService(Func<IDataModel> getDataModel)
        {
            _getDataModel = getDataModel ?? throw new ArgumentNullException(nameof(getDataModel));
        }

        public IEnumerable<IParameterComparisonEntry> GetComparisonsToComp()
        {
            return ParameterComparisonEntryFactory.CreateParameterComparisonEntries(_getDataModel());
        }
    }
}
