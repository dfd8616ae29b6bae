/*
 * Checkbox behavior that ignores a click while the clicked DataCell has its IsResizing flag set;
 * any other click toggles through the base checkbox behavior.
 */
using System.Windows.Forms;
using SourcerLib = SourceGrid2;

 

namespace Zallevia.EditorSDK.Forms.Grid
{
	public class BModelCheckBox:SourcerLib.BehaviorModels.CheckBox
	{
		public BModelCheckBox()
		{}

		public override void OnClick(SourcerLib.PositionEventArgs e)
		{			
			DataCell cell = e.Cell as DataCell;
			if((cell != null)&&(cell.IsResizing))			
				return;		
			
			base.OnClick (e);
		}
		public static readonly BModelCheckBox Default = new BModelCheckBox();
	}
}
