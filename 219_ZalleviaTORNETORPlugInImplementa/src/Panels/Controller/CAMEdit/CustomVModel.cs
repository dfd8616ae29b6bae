/*
 * Supplies the grid view model for the cam list, copying display format, edit format and alignment
 * from an existing text model and choosing a font for each cell. A cell is drawn in italics when
 * its column's flag bit is set in the cam list mask of the matching row. That mask is read live
 * from the plugin's global variables. All other cells use the regular font.
 */
using System;
using Zallevia.EditorSDK.Forms.Grid;
using System.Drawing;
using Zallevia.TORNETOR.Managers;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.CAMEdit
{
	public class CustomVModel : VModelText
	{
		#region private fields

		private IEditorServiceProvider pluginServiceProvider;
		private bool showValue = true;
		/// <summary>
		/// Mask of the cam list entry
		/// </summary>
		private int camListMask;

		/// <summary>
		/// Built once per type from the default control font, so every cell shares the same two
		/// Font objects instead of allocating one per call.
		/// </summary>
		private static readonly Font italicFont = new Font(System.Windows.Forms.Control.DefaultFont.FontFamily, System.Windows.Forms.Control.DefaultFont.Size, FontStyle.Italic, GraphicsUnit.Point);
		private static readonly Font regularFont = new Font(System.Windows.Forms.Control.DefaultFont.FontFamily, System.Windows.Forms.Control.DefaultFont.Size, FontStyle.Regular, GraphicsUnit.Point);

		#endregion
		#region Constructor

		/// <summary>
		/// Only the three formatting properties are copied from original. pluginServiceProvider
		/// supplies the cam list that is read when fonts are chosen. Both arguments must be
		/// non-null, or ArgumentNullException is thrown.
		/// </summary>
		public CustomVModel(IEditorServiceProvider pluginServiceProvider, VModelText original, int camListMask)
		{
			this.camListMask = camListMask;
			
			if (pluginServiceProvider == null)
			{
				throw new ArgumentNullException("pluginServiceProvider");
			}

			if (original == null)
			{
				throw new ArgumentNullException("original");
			}

			this.pluginServiceProvider = pluginServiceProvider;
			this.DisplayFormat = original.DisplayFormat;
			this.EditFormat = original.EditFormat;
			this.TextAlignment = original.TextAlignment;
		}

		#endregion

		#region public methods

		public override Font GetCellFont(SourceGrid2.Cells.ICellVirtual cell)
		{
			if (this.IsDefaultValue(cell as DataCell))
			{
				// Default-valued cells are shown in italics, and all others in regular style; both
				// fonts are shared by every cell.
				return italicFont;
			}
			else
			{
				return regularFont;
			}
		}//GetCellFont

		#endregion

		#region public properties

		public bool ShowValue
		{
			get { return this.showValue; }
			set { this.showValue = value; }
		}

		/// <summary>
		/// Returns the mask given at construction; font selection does not read it.
		/// </summary>
		public int CamListMask
		{
			get { return this.camListMask; }
		}

		#endregion

		#region private methods

		
		private bool IsDefaultValue(DataCell dataCell)
		{
			// The provider's global variables must implement ICMMPASVarsT, otherwise this cast
			// throws InvalidCastException.
			ICMMPASVarsT vars = (ICMMPASVarsT)this.pluginServiceProvider.GlobalVariables;

			// Grid row n reads cam list entry n - 1. The mask is read here on every call rather
			// than taken from the camListMask field.
			int camListMask = (int)vars.CamMotionPlanData.CamTable.CamList[dataCell.Row - 1].CamListMask.Value;
			string columnCaption = dataCell.DataColumn.Caption;

			// The column caption picks one bit; for example, a mask of 0x0C makes both the
			// CycleTime (0x04) and MaxPosition (0x08) columns italic. MasterNominalValue uses
			// 0x20, even though it is tested last.
			if (columnCaption == vars.CamMotionPlanData.CamListEntryItem.Item.CycleTime.Name)
				return ((camListMask & 0x00000004) > 0);
			else if (columnCaption == vars.CamMotionPlanData.CamListEntryItem.Item.MaxPosition.Name)
				return ((camListMask & 0x00000008) > 0);
			else if (columnCaption == vars.CamMotionPlanData.CamListEntryItem.Item.Points.Name)
				return ((camListMask & 0x00000010) > 0);
			else if (columnCaption == vars.CamMotionPlanData.CamListEntryItem.Item.Offset.Name)
				return ((camListMask & 0x00000040) > 0);
			else if (columnCaption == vars.CamMotionPlanData.CamListEntryItem.Item.SMin.Name)
				return ((camListMask & 0x00000080) > 0);
			else if (columnCaption == vars.CamMotionPlanData.CamListEntryItem.Item.SMax.Name)
				return ((camListMask & 0x00000100) > 0);
			else if (columnCaption == vars.CamMotionPlanData.CamListEntryItem.Item.VMin.Name)
				return ((camListMask & 0x00000200) > 0);
			else if (columnCaption == vars.CamMotionPlanData.CamListEntryItem.Item.VMax.Name)
				return ((camListMask & 0x00000400) > 0);
			else if (columnCaption == vars.CamMotionPlanData.CamListEntryItem.Item.AMin.Name)
				return ((camListMask & 0x00000800) > 0);
			else if (columnCaption == vars.CamMotionPlanData.CamListEntryItem.Item.AMax.Name)
				return ((camListMask & 0x00001000) > 0);
			else if (columnCaption == vars.CamMotionPlanData.CamListEntryItem.Item.MasterNominalValue.Name)
				return ((camListMask & 0x00000020) > 0);

			// Any caption without a flag counts as non-default and gets the regular font.
			return false;
		}
		#endregion
	}
}
