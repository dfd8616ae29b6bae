/*
 * Groups the tree nodes of one axis in a plain holder: a drive unit node plus eleven other named
 * nodes, with no logic linking them.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers
{
	public class AxisTreeNode
	{
		/// <summary>
		/// Each property stays null until a caller assigns it, and nothing here checks that the
		/// nodes belong together.
		/// </summary>
		public DrivesTreeNode DriveUnit { get; set; }
		public DrivesTreeNode CanOpenNode { get; set; }
		public DrivesTreeNode DeviceNetNode { get; set; }
		public DrivesTreeNode DirectModeNode { get; set; }
		public DrivesTreeNode DriveBusNode { get; set; }
		public DrivesTreeNode EncoderEmulationNode { get; set; }
		public DrivesTreeNode HomingNode { get; set; }
		public DrivesTreeNode PositionSetTableNode { get; set; }
		public DrivesTreeNode ProfibusNode { get; set; }
		public DrivesTreeNode Rs485Node { get; set; }
		public DrivesTreeNode SetpointSelectionNode { get; set; }
		public DrivesTreeNode SynchronisationNode { get; set; }
	}
}
