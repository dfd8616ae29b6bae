using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;

using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface.Fieldbus
{
    /// <summary>
    /// DriveBus Panel.
    /// </summary>
	public class DriveBusPanel : CANOpenBasePanel
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="configuration"></param>
		public DriveBusPanel(AxisPageConfiguration configuration)
			: base(configuration, true)
		{
		}
	}
}
