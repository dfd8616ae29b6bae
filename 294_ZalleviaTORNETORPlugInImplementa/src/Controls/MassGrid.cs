/*
 * Builds grid column, cell and visual-model types for a per-axis mass column in a position table.
 * MassColumnStyle pairs a header style with MassCellStyle, and MassCellStyle.CreateCell makes each
 * MassCell with its own MassVModel for the column's axis. While painting, MassVModel reads the
 * MassInfo of the matching position-table entry. It then chooses the border and the tooltip text
 * for that cell.
 */
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Drawing;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using SourceGrid2;
using SourceGrid2.Cells.Real;
using System;
using SourceGrid2.Cells.Virtual;
using System.Data;
using SourceGrid2.VisualModels;
using SourceGrid2.Cells;
using SourceGrid2.BehaviorModels;
using Zallevia.EditorSDK.Forms;
using SourceGrid2.DataModels;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using System.Windows.Forms;
using ColumnStyle = Zallevia.EditorSDK.Forms.Grid.ColumnStyle;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class MassCell : DataCell
    {
        public MassCell(DataRow row, DataColumn column, IMapping mapping) : base (row, column, mapping) { }
    }

    /// <summary>
    /// Visual model that draws an orange border on mass cells whose mass info is not Green, and
    /// sets a hint tooltip on every valid mass cell.
    /// </summary>
    public class MassVModel : CustomVModel {
        /// <summary>
        /// A single static instance with a 2-pixel orange border, shared by every MassVModel.
        /// </summary>
        static readonly RectangleBorder MassInfoBorder = new RectangleBorder(new Border(System.Drawing.Color.Orange, 2));

        public MassVModel(IEditorServiceProvider serviceProvider, int axisIndex,
            PositionTableParameterManager positionTableParameterManager, VModelText original)
            : base(serviceProvider, axisIndex, positionTableParameterManager, original)
        {}
        
        #region Overriden methods

        protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e, System.Drawing.Rectangle clientRectangle)
        {
            MassCell massCell = cell as MassCell;
            // Only valid MassCell instances read parameters; every other cell gets the default
            // border.
            if (massCell != null && massCell.Valid)
            {
                // The cell row minus one indexes the position table, so grid row 1 reads entry 0.
                CMAXVarsT.MassInfoEnum massInfo = Params.CMAX.Axis[AxisIndex].PositionTable[massCell.Row - 1].MassInfo.Value;
                string toolTipText = CMAXLogic.GetMassInfoToolTip(Params.CMAX.Axis[AxisIndex].PositionTable[massCell.Row - 1].MassInfo.Value, (CMAXTranslationTable)ServiceProvider.TransTable);

                // Every value other than Green replaces the default border entirely with the
                // orange one.
                if (massInfo != CMAXVarsT.MassInfoEnum.Green)
                {
                    GridPaint.DrawBorder(e.Graphics, clientRectangle, MassInfoBorder);

                    // The tooltip is assigned on Green cells too, so a cell that turns Green
                    // does not keep its previous tooltip text.
                    massCell.ToolTipText = toolTipText;
                }
                else
                {
                    base.DrawCell_Border(cell, cellPosition, e, clientRectangle);
                    massCell.ToolTipText = toolTipText;
                }
            }
            else
            {
                base.DrawCell_Border(cell, cellPosition, e, clientRectangle);
            }
        }

        #endregion
    }

    public class MassCellStyle : CellStyle
    {
        public MassCellStyle(VModelText vModelText, Type dataModelType)
            : base(vModelText, dataModelType)
        {}
        public MassCellStyle() : base(new VModelText(), typeof(CustomDModelTextBox))
        {}

        public override Cell CreateCell(DataRow dataRow, DataColumn dataColumn, IDataModel dataModel, ColumnStyle colStyle)
        {
            // The column style is passed as the cell's IMapping.
            MassCell c = new MassCell(dataRow, dataColumn, colStyle);
            c.DataModel = dataModel;

            // The column style must be a MassColumnStyle, or this cast throws
            // InvalidCastException. The style supplies the axis index.
            MassColumnStyle columnDef = (MassColumnStyle)colStyle;

            // Each cell gets its own MassVModel, built around a clone of this style's visual model
            // and its own PositionTableParameterManager for the axis. The format strings below
            // apply to that cell only.
            MassVModel cellVisual = new MassVModel(ServiceProvider, columnDef.AxisIndex, new PositionTableParameterManager(ServiceProvider, columnDef.AxisIndex), (VModelText)VisualModel.Clone(false));
            cellVisual.DisplayFormat.FormatString = "CF1";
            cellVisual.EditFormat.FormatString = "CF1";
            c.VisualModel = cellVisual;

            // The first behavior is replaced before SetBehaviors runs.
            c.Behaviors[0] = BModelDataCommon.Default;

            SetBehaviors(c, false);

            return c;
        }
    }
    public class MassColumnStyle : AxisColumnStyle
    {
        public MassColumnStyle()
            : base(new ColHeaderCellStyle(), new MassCellStyle())
        {
        }

        /// <summary>
        /// Copy constructor used by Clone.
        /// </summary>
        public MassColumnStyle(MassColumnStyle source)
            : base(source)
        {}

        /// <summary>
        /// Returns a MassColumnStyle rather than the base type, so copies still pass the cast in
        /// MassCellStyle.CreateCell.
        /// </summary>
        public override object Clone()
        {
            return new MassColumnStyle(this);
        }
    }
}
