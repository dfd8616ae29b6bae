/*
 * List of ParameterData that can be built empty, from existing items, or by exporting each
 * parameter of an IParameterSet in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class ParameterSetData : List<ParameterData>
    {
        public ParameterSetData()
        {
        }

        public ParameterSetData(IEnumerable<ParameterData> items) : base(items)
        {
        }

        public ParameterSetData(IParameterSet source) :
            base(source.Parameters.Select(p => p.ExportData()))
        {
        }
    }
}
