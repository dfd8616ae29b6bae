/*
 * Serializable snapshot of a component graph, holding component records and connection records on
 * the item-data base, with or without a given id.
 */
using System;
using System.Collections.Generic;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ToolSuite.Graph
{
    [Serializable]
    public class SuiteComponentGraphData : ItemData
    {
        public SuiteComponentGraphData()
        {
        }

        public SuiteComponentGraphData(Guid id)
            :base(id)
        {
        }

        public List<SuiteComponentData> Components { get; set; }

        public List<SuiteConnectionData> Connections { get; set; }
    }
}
