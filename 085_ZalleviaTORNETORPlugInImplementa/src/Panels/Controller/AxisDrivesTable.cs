using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller
{
	/// <summary>
	/// unter dieser Klasse laufen Tabellen um Axiswerte in den Controller zu schreiben
	/// </summary>
	public class AxisDrivesTable : DrivesTable
	{
		/// <summary>
		/// Axis number this table writes to; set once in the constructor and read-only to callers
		/// afterwards.
		/// </summary>
		int m_axisIndex;
		public AxisDrivesTable(int axisIndex)
		{
			AxisIndex = axisIndex;
		}

		#region Properties

		public int AxisIndex
		{
			get { return m_axisIndex; }
			private set { m_axisIndex = value; }
		}
		#endregion
	}
}
