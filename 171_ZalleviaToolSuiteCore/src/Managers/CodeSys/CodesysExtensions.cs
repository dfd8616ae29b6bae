/*
 * Wraps blocking CoDeSys control calls in tasks and adds helpers for project-structure nodes.
 * InitComponentManager and InitEngine run as long-running tasks, which tells the default scheduler
 * to use a dedicated thread rather than hold a pool thread for the whole call. Flatten walks a
 * node tree depth-first. IsCurrentProjectEmptyAsync compares the project's object type GUIDs
 * against CodesysManager's default set on the thread pool.
 */
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core.Managers.CodeSys
{
    public static class CodesysExtensions
    {
        public static Task<ControlResult> InitComponentManagerAsync(this ICoDeSysControl control, ICdsWinFormWrapper winFormWrapper, InitParameterSet[] initParameterSets, bool hideSplash = false)
        {
            return Task.Factory.StartNew(() => control.InitComponentManager(winFormWrapper, initParameterSets, hideSplash), TaskCreationOptions.LongRunning);
        }

        public static Task<ControlResult> InitComponentManagerAsync(this ICoDeSysControl1 control, ICdsWinFormWrapper winFormWrapper, InitParameterSet[] initParameterSets, bool hideSplash = false, bool silent = false)
        {
            return Task.Factory.StartNew(() => control.InitComponentManager(winFormWrapper, initParameterSets, hideSplash, silent), TaskCreationOptions.LongRunning);
        }

        public static Task<ControlResult> InitEngineAsync(this ICoDeSysControl control)
        {
            return Task.Factory.StartNew(control.InitEngine, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Yields nodes in pre-order: first the node itself, then each child subtree in turn. A
        /// node rejected by depthFilter is skipped together with its whole subtree, so the filter
        /// prunes branches rather than removing single nodes. For example, a root with children A
        /// (rejected) and B yields root, then B and those of B's descendants that pass.
        /// </summary>
        public static IEnumerable<ICdsPSNode> Flatten(this ICdsPSNode startNode, Predicate<ICdsPSNode> depthFilter = null)
        {
            // Check filter
            if (depthFilter != null && !depthFilter(startNode))
                yield break;

            // Return start node
            yield return startNode;

            // Return all recursive nodes
            foreach (var node in startNode.Nodes)
            {
                foreach (var flattened in node.Flatten(depthFilter))
                    yield return flattened;
            }
        }

        /// <summary>
        /// Indicates, whether the current project contains not only the default object types.
        /// </summary>
        /// <returns><c>true</c>, if the current project is empty.</returns>
        public static Task<bool> IsCurrentProjectEmptyAsync(this ICoDeSys codesys)
        {
            return Task.Run(() =>
            {
                // Except drops the default GUIDs and any duplicates, and Any is false when nothing
                // remains. So a project with no nodes, or with only default types, counts as
                // empty.
                return !codesys.ProjectManager.ProjectStructure.GetNodes().Select(n=>n.ObjectTypeGuid).Except(CodesysManager.DefaultProjectObjectTypeGuids).Any();
            });
        }
    }
}
