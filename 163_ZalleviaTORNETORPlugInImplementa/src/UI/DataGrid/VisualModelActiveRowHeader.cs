/*
 * Row header painter that fills the header of one row with a solid colour while the device is
 * online and that row's index equals the current record number. Each instance is fixed to one row
 * index. It reads the online flag and the record number from the service provider's global
 * variables on every paint, so the highlight follows live values without rebuilding the painter.
 * In every other case the base header painting is used.
 */
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Virtual;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid
{
    class VisualModelActiveRowHeader:VModelHeader
    {
        IEditorServiceProvider ServiceProvider { get; set;}
        /// <summary>
        /// GlobalVariables must implement both ICMMOBaseVarsT and IDrivesVarsT, because the paint
        /// methods use both casts without a null check.
        /// </summary>
        protected ICMMOBaseVarsT Params { get { return ServiceProvider.GlobalVariables as ICMMOBaseVarsT; } }
        /// <summary>
        /// The table row of this header is compared directly with the record number, so row 3 is
        /// highlighted only while RecordNumber reads 3.
        /// </summary>
        int RowIndex { get; set; }
        public VisualModelActiveRowHeader(int rowIndex, IEditorServiceProvider serviceProvider)
        {
            this.RowIndex = rowIndex;
            this.ServiceProvider = serviceProvider; 
        }
        protected override void DrawCell_Background(ICellVirtual p_Cell, Position p_CellPosition,
                                                    PaintEventArgs e, Rectangle p_ClientRectangle)
            {
                bool isOnline = (Params as IDrivesVarsT).Drives.Device.Status.Online.Value;
                int activRecordIndex = Params.CmmoBase.Device.Data.RecordNumber.Value;

                // Draw Spec. background
                if ( isOnline && RowIndex == activRecordIndex )
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(0, 145, 220)))
                        e.Graphics.FillRectangle(brush, p_ClientRectangle);
                }
                else
                {
                    base.DrawCell_Background(p_Cell, p_CellPosition, e, p_ClientRectangle);
                }
            }

        protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            bool isOnline = (Params as IDrivesVarsT).Drives.Device.Status.Online.Value;
            int activRecordIndex = Params.CmmoBase.Device.Data.RecordNumber.Value;

            // Draw Spec. background
            if (isOnline && RowIndex == activRecordIndex)
            {
                // The border area gets the same fill as the background, so the active row's header
                // shows as one solid block without the base border.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(0, 145, 220)))
                    e.Graphics.FillRectangle(brush, clientRectangle);
            }
            else
            {
                base.DrawCell_Border(cell, cellPosition, e, clientRectangle);
            }
        }
    }
}
