/*
 * Customizes an existing CODESYS toggle command, identified by _cmdGuid, so that it is hidden and
 * disabled while a device of a listed type, or any node below one, is selected. All members except
 * GetEnabled and IsVisible forward straight to the original command. Those two walk the selected
 * nodes of all open projects and their ancestors, and remember in a per-instance list the nodes
 * found to block the command. When nothing blocks it, or when no primary project is open, the
 * original command's own state is used.
 */
using _3S.CoDeSys.Core.Commands;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceObject;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Zallevia.DeviceEditorCPX.CustomCommands
{
    [TypeGuid("605353F6-8DC0-4BED-AE5A-737C5647CE32")]
    public class CustomizedSwitchSimulationModeSelectionCmd : ICustomizedToggleCommand
    {
        public static int CpxSystem_DeviceType = 33201;
        public static int PlcDiagnosis_DeviceType = 33204;
        public static int ProfiNet_DeviceType = 33205;

        /// <summary>
        /// The array copies the three int values when the type initializes, so later assignments to
        /// the individual static fields do not change it.
        /// </summary>
        public static int[] TypesToDisableSimulationCmd = new int[] { CpxSystem_DeviceType, PlcDiagnosis_DeviceType, ProfiNet_DeviceType };

        /// <summary>
        /// Guid of the command being customized, exposed through OriginalCommandGuid.
        /// </summary>
        private readonly Guid _cmdGuid = new Guid("b74a8b9c-0335-4303-a2cc-27034ba12fb6");

        /// <summary>
        /// Nodes are only added to this list in this class, never removed, so once a node is found
        /// to block the command it keeps the command hidden for the lifetime of this instance.
        /// </summary>
        private readonly IList<ISVNode> _simulationCmdDisabledNodesCache = new List<ISVNode>();
        public Guid OriginalCommandGuid
        {
            get
            {
                return _cmdGuid;
            }
        }

        public bool GetRadioCheck(IToggleCommand originalCommand)
        {
            return originalCommand.RadioCheck;
        }
        public bool GetChecked(IToggleCommand originalCommand)
        {
            return originalCommand.Checked;
        }

        public string[] CreateBatchArguments(bool bInvokedByContextMenu, IToggleCommand originalCommand)
        {
            return originalCommand.CreateBatchArguments();
        }

        public void AddedToUI(ICommand originalCommand)
        {
            originalCommand.AddedToUI();
        }

        public void RemovedFromUI(ICommand originalCommand)
        {
            originalCommand.RemovedFromUI();
        }

        public Guid GetCategory(ICommand originalCommand)
        {
            return originalCommand.Category;
        }
        public string GetName(ICommand originalCommand)
        {
            return originalCommand.Name;
        }

        public string GetDescription(ICommand originalCommand)
        {
            return originalCommand.Description;
        }

        public string GetToolTipText(ICommand originalCommand)
        {
            return originalCommand.ToolTipText;
        }

        public Icon GetSmallIcon(ICommand originalCommand)
        {
            return originalCommand.SmallIcon;
        }

        public Icon GetLargeIcon(ICommand originalCommand)
        {
            return originalCommand.LargeIcon;
        }

        public bool GetEnabled(ICommand originalCommand)
        {
            return IsEnabled(originalCommand);
        }

        public bool IsVisible(bool bContextMenu, ICommand originalCommand)
        {
            return _IsVisible(bContextMenu,originalCommand);
        }

        private bool _IsVisible(bool bContextMenu, ICommand originalCommand)
        {
            if (!IsProjectOpen())
                return originalCommand.IsVisible(bContextMenu);
            return !ShouldHideSimulationCommand(originalCommand, bContextMenu);
        }

        private bool IsEnabled(ICommand originalCommand)
        {
            if (!IsProjectOpen())
                return originalCommand.Enabled;
            return !ShouldHideSimulationCommand(originalCommand);
        }

        /// <summary>
        /// A null bContextMenu means the caller is asking about the enabled state; otherwise it is
        /// asking about visibility for that kind of menu. Each selected node is tested first, then
        /// its ancestors from nearest to farthest. A hit caches both the blocking node and the
        /// selected node and returns true. Example: selecting a node under a device of
        /// CpxSystem_DeviceType caches both nodes and hides the command.
        /// </summary>
        private bool ShouldHideSimulationCommand(ICommand originalCommand, bool? bContextMenu = null)
        {
            foreach (var n in APEnvironment.Engine.Projects.Projects.SelectMany(p => p.SelectedSVNodes))
            {
                if (_simulationCmdDisabledNodesCache.Contains(n)) return true;
                if (ShouldHideSimulationCommand(n))
                {
                    if (!_simulationCmdDisabledNodesCache.Contains(n))
                        _simulationCmdDisabledNodesCache.Add(n);
                    return true;
                }
                else
                {
                    foreach (var parentNode in GetParents(n))
                    {
                        if (_simulationCmdDisabledNodesCache.Contains(parentNode)) return true;
                        if (ShouldHideSimulationCommand(parentNode))
                        {
                            if (!_simulationCmdDisabledNodesCache.Contains(parentNode))
                                _simulationCmdDisabledNodesCache.Add(parentNode);
                            if (!_simulationCmdDisabledNodesCache.Contains(n))
                                _simulationCmdDisabledNodesCache.Add(n);
                            return true;
                        }
                    }
                }
            }

            // When no selected node blocks the command, the result is the inverse of the original
            // command's own visibility or enabled state.
            if (bContextMenu != null)
            {
                return !originalCommand.IsVisible(bContextMenu.Value);
            }
            else
            {
                return !originalCommand.Enabled;
            }
        }

        /// <summary>
        /// Loads the object behind the node. A null node, a non-device object or a device of an
        /// unlisted type does not block the command.
        /// </summary>
        private bool ShouldHideSimulationCommand(ISVNode n)
        {
            if (n == null) return false;
            var deviceObject = APEnvironment.ObjectManager.GetObjectToRead(n.ProjectHandle, n.ObjectGuid).Object as IDeviceObject;
            return deviceObject != null &&  TypesToDisableSimulationCmd.Contains(deviceObject.DeviceIdentification.Type);
        }

        /// <summary>
        /// Collects ancestors from nearest to farthest by recursion. For C under B under A,
        /// GetParents(C) gives [B, A], and a root node gives an empty list.
        /// </summary>
        private IEnumerable<ISVNode> GetParents(ISVNode n)
        {
            List<ISVNode> l = new List<ISVNode>();
            if (n.Parent != null)
            {
                l.Add(n.Parent);
                l.AddRange(GetParents(n.Parent));
            }
            return l;
        }
        private bool IsProjectOpen()
        {
            return APEnvironment.Engine.Projects.PrimaryProject != null;
        }

        public string[] GetBatchCommand(ICommand originalCommand)
        {
            return originalCommand.BatchCommand;
        }

        public void ExecuteBatch(string[] arguments, ICommand originalCommand)
        {
            originalCommand.ExecuteBatch(arguments);
        }
    }
}
