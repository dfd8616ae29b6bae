/*
 * Graph of components and the connections between them, each held in a plain list. Both lists
 * start null, so readers must check them before iterating.
 */
using System;
using System.Collections.Generic;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class ComponentGraphData : ItemData
    {
        public ComponentGraphData()
        {
        }

        public ComponentGraphData(Guid id)
            : base(id)
        {
        }

        public List<ComponentData> Components { get; set; }
        public List<ConnectionData> Connections { get; set; }
    }
}
