/*
 * Extends the component-replace workflow for components backed by a CoDeSys project. Once the new
 * component and its tool exist, it finds both components' device nodes in the project structure.
 * It then moves everything beneath the old device's PLC logic node into the new device's PLC logic
 * node, replacing that node's existing children. A false result from this hook stops the base
 * workflow before any connections are moved.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.CoDeSys.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.SDK;
using ComponentResult = Zallevia.ToolSuite.Core.Managers.Component.ComponentResult;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class ReplaceCodesysPlcComponentWorkflow : ReplaceComponentWorkflow
    {
        private readonly ICoDeSys _coDeSys;
        /// <summary>
        /// Matched against ObjectTypeGuid to pick the PLC logic child of each device node.
        /// </summary>
        private readonly Guid _plcLogicObjectTypeGuid = new Guid("40b404f9-e5dc-42c6-907f-c89f4a517386");

        public ReplaceCodesysPlcComponentWorkflow(IComponentManager componentManager, SuiteComponent oldComponent, SuiteCatalogItem newCatalogItem, ICoDeSys codesys)
            : base(componentManager, oldComponent, newCatalogItem)
        {
            _coDeSys = codesys ?? throw new ArgumentNullException(nameof(codesys));
        }

        protected override async Task<bool> OnNewComponentCreatedAsync()
        {
            // The old component's tool is created on demand, and any result other than Ok aborts
            // the replace.
            if (!ComponentManager.IsComponentToolCreated(OldComponent))
            {
                ComponentResult result = await ComponentManager.CreateComponentToolAsync(this.OldComponent);
                if (result != ComponentResult.Ok)
                {
                    return false;
                }
            }

            // A missing main engineering component yields Guid.Empty. If either device node is not
            // found, the hook reports success without copying anything.
            Guid oldDeviceGuid = this.OldComponent.MainEngineeringComponent?.GetCodesysDeviceObjectGuid() ?? Guid.Empty;
            Guid newDeviceGuid = this.NewComponent.MainEngineeringComponent?.GetCodesysDeviceObjectGuid() ?? Guid.Empty;
            ICdsProjectStructure projectStructure = _coDeSys.ProjectManager.ProjectStructure;
            ICdsPSNode oldDeviceNode = projectStructure.FindNode(oldDeviceGuid, true);
            ICdsPSNode newDeviceNode = projectStructure.FindNode(newDeviceGuid, true);
            // A missing device node is tolerated (true), whereas a device without a PLC logic
            // child below is treated as failure (false).
            if (oldDeviceNode is null || newDeviceNode is null)
            {
                return true;
            }

            ICdsPSNode oldPlcLogicNode = oldDeviceNode.Nodes.FirstOrDefault(n => n.ObjectTypeGuid == _plcLogicObjectTypeGuid);
            ICdsPSNode newPlcLogicNode = newDeviceNode.Nodes.FirstOrDefault(n => n.ObjectTypeGuid == _plcLogicObjectTypeGuid);
            if (oldPlcLogicNode is null || newPlcLogicNode is null)
            {
                return false;
            }

            // Order matters: copy the old logic's children into the stream, delete the new logic's
            // children, then rewind the stream. Rewinding is required because writing leaves the
            // position at the end. Finally, paste under the new logic node.
            using (SegmentedMemoryStream stream = new SegmentedMemoryStream(0x10000))
            {
                projectStructure.CopyToStream(oldPlcLogicNode.Nodes.Select(n => n.ObjectGuid).ToArray(), stream, true);
                projectStructure.RemoveNodes(newPlcLogicNode.Nodes.Select(n => n.ObjectGuid).ToArray());
                stream.Position = 0;
                projectStructure.PasteFromStream(stream, newPlcLogicNode.ObjectGuid, null, null);
            }

            return true;
        }
    }
}
