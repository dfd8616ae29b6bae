/*
 * Groups twelve DrivesTreeNode references, one per navigation node, in a plain holder with
 * read-write properties over private fields.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
    /// <summary>
    /// Does not create or check nodes; every reference stays null until a caller assigns it, and
    /// any value, null included, can be stored or replaced.
    /// </summary>
    public class AxisTreeNodes
    {
        /// <summary>
        /// Each property only gets or sets its matching field below, with no validation and no
        /// change notification, so callers that cache a node see no update when it is replaced.
        /// </summary>
        public DrivesTreeNode DriveUnit { get => driveUnit; set => driveUnit = value; }
        public DrivesTreeNode CanOpenNode { get => canOpenNode; set => canOpenNode = value; }
        public DrivesTreeNode DeviceNetNode { get => deviceNetNode; set => deviceNetNode = value; }
        public DrivesTreeNode DirectModeNode { get => directModeNode; set => directModeNode = value; }
        public DrivesTreeNode DriveBusNode { get => driveBusNode; set => driveBusNode = value; }
        public DrivesTreeNode EncoderEmulationNode { get => encoderEmulationNode; set => encoderEmulationNode = value; }
        public DrivesTreeNode HomingNode { get => homingNode; set => homingNode = value; }
        public DrivesTreeNode PositionSetTableNode { get => positionSetTableNode; set => positionSetTableNode = value; }
        public DrivesTreeNode ProfibusNode { get => profibusNode; set => profibusNode = value; }
        public DrivesTreeNode Rs485Node { get => rs485Node; set => rs485Node = value; }
        public DrivesTreeNode SetpointSelectionNode { get => setpointSelectionNode; set => setpointSelectionNode = value; }
        public DrivesTreeNode SynchronisationNode { get => synchronisationNode; set => synchronisationNode = value; }

        /// <summary>
        /// Backing fields for the properties above, one per property, all starting as null.
        /// </summary>
        private DrivesTreeNode driveUnit;
        private DrivesTreeNode canOpenNode;
        private DrivesTreeNode deviceNetNode;
        private DrivesTreeNode directModeNode;
        private DrivesTreeNode driveBusNode;
        private DrivesTreeNode encoderEmulationNode;
        private DrivesTreeNode homingNode;
        private DrivesTreeNode positionSetTableNode;
        private DrivesTreeNode profibusNode;
        private DrivesTreeNode rs485Node;
        private DrivesTreeNode setpointSelectionNode;
        private DrivesTreeNode synchronisationNode;
    }
}
