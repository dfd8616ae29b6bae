/*
 * Wraps a two-dimensional integer trace array and a Windows Forms form as command event arguments,
 * exposing both through getter-only properties.
 */
using System.Windows.Forms;

using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels
{
	public class TraceDeliverCommandEventArgs : CommandEventArgs
	{
		private int[,] traceData;
		public int[,] TraceData
		{
			get
			{
				return this.traceData;
			}
		}

		private Form tornetorForm;

		public Form TornetorForm
		{
			get
			{
				return this.tornetorForm;
			}
		}

		/// <summary>
		/// Passes null to the base constructor, so callers get the data only through the two
		/// properties.
		/// </summary>
		public TraceDeliverCommandEventArgs(int[,] traceData, Form tornetorForm) :
			base(null)
		{
			this.traceData = traceData;
			this.tornetorForm = tornetorForm;
		}
	}
}
