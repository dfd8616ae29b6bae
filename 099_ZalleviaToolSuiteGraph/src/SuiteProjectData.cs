/*
 * Serializable top-level project record holding a component graph; both constructors run Init, so
 * every instance gets the same storage type and version.
 */
using System;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ToolSuite.Graph
{
    [Serializable]
    public class SuiteProjectData : ItemData
    {
        public SuiteProjectData()
        {
            Init();
        }

        public SuiteProjectData(Guid id) : base(id)
        {
            Init();
        }

        public SuiteComponentGraphData ComponentGraph { get; set; }

        private void Init()
        {
            StorageType = "ToolSuiteProject";
            StorageVersion = "V2.0";
        }
    }
}
