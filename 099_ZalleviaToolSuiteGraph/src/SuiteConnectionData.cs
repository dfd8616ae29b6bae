/*
 * Serializable connection record that adds the Virgin flag to the base connection data, so the
 * flag is kept through export and import.
 */
using System;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ToolSuite.Graph
{
    [Serializable]
    public class SuiteConnectionData : ConnectionData
    {
        public SuiteConnectionData()
        {
        }

        public SuiteConnectionData(Guid id)
            : base(id)
        {
        }

        public bool Virgin { get; set; }
    }
}
