/*
 * Wraps one component graph as a project item and stamps every instance, from either constructor,
 * with a fixed storage type and version.
 */
using System;
using System.Xml.Serialization;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ProjectConverter.Export.SuiteData
{
    public class SuiteProjectData : ItemData
    {
        public SuiteComponentGraphData ComponentGraph { get; set; } = new SuiteComponentGraphData();
        public SuiteProjectData()
        {
            Init();
        }

        public SuiteProjectData(Guid id) : base(id)
        {
            Init();
        }

        /// <summary>
        /// Both constructors call this, so neither path skips the stamp.
        /// </summary>
        private void Init()
        {
            StorageType = "ToolSuiteProject";
            StorageVersion = "V2.0";
        }
    }
}
