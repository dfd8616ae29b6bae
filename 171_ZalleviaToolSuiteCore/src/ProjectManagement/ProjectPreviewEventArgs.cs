using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.Core.ProjectManagement
{
    [Obsolete("IProjectImporter")]
    public class ProjectPreviewEventArgs : EventArgs
    {
        /// <summary>
        /// Event args for a project preview; handlers can mark tools as disabled through
        /// DisableTool.
        /// </summary>
        public ProjectPreviewEventArgs(bool converted, ToolSuiteProject toolSuiteProject)
        {
            Converted = converted;
            ToolSuiteProject = toolSuiteProject;
        }

        public bool Converted { get; }

        public IEnumerable<Guid> DisabledTools
        {
            // Returns an empty sequence until a tool has been disabled, so callers never see null.
            get { return _disabledTools ?? Enumerable.Empty<Guid>(); }
        }

        public ToolSuiteProject ToolSuiteProject { get; }

        /// <summary>
        /// The project's tools that are not installed here; empty unless the loader fills it.
        /// </summary>
        public IEnumerable<Tool> MissingFunctionTools { get; set; } = Enumerable.Empty<Tool>();

        /// <summary>
        /// The CODESYS program files the project carries, with the CODESYS version each was saved with; empty unless
        /// the loader fills it.
        /// </summary>
        public IEnumerable<ProgramFileImport> ProgramFileImports { get; set; } = Enumerable.Empty<ProgramFileImport>();

        public void DisableTool(Guid toolGuid)
        {
            // The set is created on first use; adding the same Guid twice keeps a single entry.
            if (_disabledTools == null)
            {
                _disabledTools = new HashSet<Guid>();
            }
            _disabledTools.Add(toolGuid);
        }

        private HashSet<Guid> _disabledTools;

    }
}
