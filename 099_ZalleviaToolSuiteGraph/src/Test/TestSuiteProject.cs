/*
 * Loads suite project data from a stream, a string or a file through SuiteProjectLoader. Its
 * component graph is imported into a fresh SuiteComponentGraphBase, exposed as ComponentGraph,
 * which is null before the first Load.
 */
using System.Collections.Generic;
using System.IO;

namespace Zallevia.ToolSuite.Graph.Test
{
    public class TestSuiteProject
    {
        private readonly SuiteProjectLoader _projectLoader = new SuiteProjectLoader();

        private SuiteComponentGraphBase _componentGraph;
        public SuiteComponentGraphBase ComponentGraph { get { return _componentGraph; } }

        public void Load(Stream dataStream)
        {
            var projectData = _projectLoader.Load(dataStream);
            this.Import(projectData);
        }

        public void Load(string data)
        {
            var projectData = _projectLoader.Load(data);
            this.Import(projectData);
        }

        public void LoadFromFile(string projectFilePath)
        {
            var projectData = _projectLoader.LoadFromFile(projectFilePath);
            this.Import(projectData);
        }

        private void Import(SuiteProjectData data)
        {
            // Each load replaces the previous graph. Dirty tracking is suppressed during the
            // import, and IsDirty is then cleared so that a freshly loaded graph reads as
            // unchanged.
            _componentGraph = new SuiteComponentGraphBase();
            _componentGraph.SuppressIsDirty();
            _componentGraph.ImportData(data.ComponentGraph, new Dictionary<object, object>(), null);
            _componentGraph.ResumeIsDirty();
            _componentGraph.IsDirty = false;
        }
    }
}
