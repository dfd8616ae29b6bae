/*
 * Holds a project's component graph as two lists, components and connections, each created empty
 * so callers can add to them without a null check.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ProjectConverter.Export.SuiteData
{
    public class SuiteComponentGraphData : ItemData
    {
        public List<SuiteComponentData> Components { get; set; } = new List<SuiteComponentData>();

        public List<SuiteConnectionData> Connections { get; set; } = new List<SuiteConnectionData>();

        public SuiteComponentGraphData() { }

        public SuiteComponentGraphData(Guid id):base(id) { }

    }
}
