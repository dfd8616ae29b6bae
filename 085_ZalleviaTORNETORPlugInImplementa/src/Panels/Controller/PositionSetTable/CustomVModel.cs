/*
 * Text visual model that makes rows rejected by the injected filter look greyed out and empty.
 * Both paint steps ask the filter about the cell's row minus one. Accepted rows get the normal
 * background, image and text. Rejected rows, and cells that are not DataCells, get a silver fill
 * and no content. Pairing it with the edit models above, given the same filter, keeps what is
 * shown in line with what can be edited.
 */
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2.Cells;
using Position = SourceGrid2.Position;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.PositionSetTable
{
    public class CustomVModel : VModelText
    {
        private readonly IComboBoxEnableFilter _filter;

        private readonly IEditorServiceProvider _pluginServiceProvider;
        private bool _showValue = true;

        /// <summary>
        /// Create the visual model
        /// </summary>
        public CustomVModel(IEditorServiceProvider pluginServiceProvider, IComboBoxEnableFilter filter)
        {
           _pluginServiceProvider = pluginServiceProvider;
           _filter = filter;
        }

        public bool ShowValue
        {
            get { return _showValue; }
            set { _showValue = value; }
        }

        /// <summary>
        /// Chooses the background per row, so a row's look changes on the next repaint once its
        /// parameters change.
        /// </summary>
        protected override void DrawCell_Background(ICellVirtual pCell, Position pCellPosition, PaintEventArgs e,
                                                    Rectangle pClientRectangle)
        {
            var cell = pCell as DataCell;

            if (cell != null && _filter.IsEnabled(_pluginServiceProvider, cell.Row-1))
            {
                base.DrawCell_Background(pCell, pCellPosition, e, pClientRectangle);
            }
            else

            // Paint cell silver
            {
                // Silver marks the cell as unavailable; the base background is skipped entirely
                // here.
                e.Graphics.FillRectangle(Brushes.Silver, pClientRectangle);

            }
        }

        /// <summary>
        /// For rejected rows nothing is drawn, so the stored value stays hidden over the silver
        /// background.
        /// </summary>
        protected override void DrawCell_ImageAndText(ICellVirtual pCell, Position pCellPosition, PaintEventArgs e,
                                                      Rectangle pClientRectangle)
        {
            var cell = pCell as DataCell;

            if (cell != null && _filter.IsEnabled(_pluginServiceProvider, cell.Row - 1))
            {
                base.DrawCell_ImageAndText(pCell, pCellPosition, e, pClientRectangle);
            }
        }
    }
}
