/*
 * Cell painter that shows numeric values with a unit chosen per table row and marks invalid or
 * read-only cells. Callers supply a delegate that returns the UnitType for a row, and optionally
 * one that says whether a row is editable. DisplayOption picks value, unit text, or both. Before
 * drawing, the painter switches its own DisplayFormat and EditFormat to the row's unit, and
 * restores the original model's formats for rows without a unit. Unit-only cells draw their error
 * mark as a strip on their left edge.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Unit;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.VisualModels;
using SourceLibrary.Drawing;
using Border = SourceGrid2.Border;
using ContentAlignment = SourceLibrary.Drawing.ContentAlignment;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid
{
    public class VisualModelDynamicUnit : VModelText
    {
        public delegate UnitType GetUnitTypeHandler(int tableRow);

        /// <summary>
        /// ErrorProviderDataCell calls this delegate to show limits in the same unit as the row.
        /// </summary>
        public GetUnitTypeHandler GetUnitType { get;private set; }

        public delegate bool IsEditableHandler(int tableRow);
        public enum DisplayOption
            {
                Value,
                Unit,
                ValueUnit
            }

        private readonly IsEditableHandler IsEditable;
        
        /// <summary>
        /// This is null when the wrapped model is not a VModelText, and then formats are not
        /// restored for rows without a unit.
        /// </summary>
        private readonly VModelText originalVisualModel;


        public VisualModelDynamicUnit(IVisualModel original, GetUnitTypeHandler getUnitTypeHandler):this(original, getUnitTypeHandler, DefaultIsEditableHandler)
        {
            
        }

        public VisualModelDynamicUnit(IVisualModel original, GetUnitTypeHandler getUnitTypeHandler, DisplayOption displayOption, bool isTargetCell)
            : this(original, getUnitTypeHandler, DefaultIsEditableHandler)
        {
            // Unit-only cells get left-aligned text, while other options keep the alignment copied
            // from the original model.
            if (displayOption == DisplayOption.Unit)
            {
                TextAlignment=ContentAlignment.MiddleLeft;
            }

            this.displayOption = displayOption;
            this.isVisualModelTargetCell = isTargetCell;
        }

        public VisualModelDynamicUnit(IVisualModel original, GetUnitTypeHandler getUnitTypeHandler,
            IsEditableHandler isEditableHandler, DisplayOption displayOption)
            : this(original, getUnitTypeHandler, isEditableHandler)
        {
            if (displayOption == DisplayOption.Unit)
            {
                TextAlignment = ContentAlignment.MiddleLeft;
            }

            this.displayOption = displayOption;
        }

        /// <summary>
        /// Every other constructor chains here. The defaults are ValueUnit display, not a target
        /// cell, and the original model's text alignment.
        /// </summary>
        public VisualModelDynamicUnit(IVisualModel original, GetUnitTypeHandler getUnitTypeHandler, IsEditableHandler isEditableHandler)
        {
            this.displayOption = DisplayOption.ValueUnit;

            this.isVisualModelTargetCell = false;

            this.originalVisualModel = original as VModelText;
            this.GetUnitType = getUnitTypeHandler;
            this.IsEditable = isEditableHandler;
            this.TextAlignment = original.TextAlignment;
        }

        private DisplayOption displayOption;
        private bool isVisualModelTargetCell;

        protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            var dataCell = cell as DataCell;
            if (displayOption != DisplayOption.Unit)
            {
                // A red 2-pixel frame is drawn only for a displayed, editable cell whose value is
                // invalid. Read-only or hidden cells keep the normal border.
                if (dataCell != null && dataCell.DisplayEnable && IsEditable(cellPosition.Row) && !dataCell.Valid)
                {
                    GridPaint.DrawBorder(e.Graphics, clientRectangle, new RectangleBorder(new Border(Color.Red, 2)));
                }
                else
                {
                    GridPaint.DrawBorder(e.Graphics, clientRectangle, Border);                    
                }                
            }
            else
            {
                GridPaint.DrawBorder(e.Graphics, clientRectangle, Border); 
                bool isDataCell = dataCell != null && dataCell.DisplayEnable;
                if ( dataCell != null && dataCell.DisplayEnable && IsEditable(cellPosition.Row) && !dataCell.Valid)
                {
                   
                    // The strip is one pixel wide at X-1, the left edge shared with the
                    // neighbouring cell. For a cell starting at X=120 it covers x=119 over the
                    // full height.
                    clientRectangle =
                        new Rectangle(clientRectangle.X - 1, clientRectangle.Y, 1, clientRectangle.Height);
                    // Paint validation error in unit column
                    GridPaint.DrawBorder(e.Graphics, clientRectangle,
                                         new RectangleBorder(new Border(Color.Red, 1)));
                }
                else if (!isDataCell || IsEditable(cellPosition.Row) )
                {
                    // remove the validation error border if the original cell is valid
                    clientRectangle =
                        new Rectangle(clientRectangle.X - 1, clientRectangle.Y, 2, clientRectangle.Height - 1);
                    // Window colour two pixels wide from X-1 paints over a red strip left by an
                    // earlier paint. Displayed cells in read-only rows skip this overpaint.
                    var color = SystemColors.Window;
                    GridPaint.DrawBorder(e.Graphics, clientRectangle,
                                         new RectangleBorder(new Border(color,1)));                    
                }
            }
        }

        protected override void DrawCell_Background(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            // Displayed cells in read-only rows are filled light gray. The cast assumes every cell
            // painted by this model is a DataCell.
            if (((DataCell)cell).DisplayEnable && !IsEditable(cellPosition.Row))
            {
                e.Graphics.FillRectangle(Brushes.LightGray, clientRectangle);   
            }
            else
            {
                // BackColor belongs to this shared model, so it is reset to the window colour
                // before each editable or hidden cell is painted.
                BackColor= SystemColors.Window;
                base.DrawCell_Background(cell, cellPosition, e, clientRectangle);
            }
        }
        
        protected override void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
        {
            // Don't paint unit if cell is readonly
            if(!IsEditable(cellPosition.Row))
            {
                // Returning here skips the value text as well, so read-only rows show only
                // background and border.
                return;
            }

            UnitType unitType = GetUnitType(cellPosition.Row);
            if (unitType != null)
            {
                var dataCell = cell as DataCell;
                if (dataCell != null && dataCell.DisplayEnable)
                {
                    // The formats are set on the model itself, so they stay in effect for later
                    // cells until another unit row or the restore branch below overwrites them.
                    DisplayFormat = unitType.DisplayFormat;
                    EditFormat = unitType.EditFormat;
                    string text;
                    if (displayOption == DisplayOption.Value)
                    {
                        text = cell.GetDisplayText(cellPosition);
                    }
                    else if (displayOption == DisplayOption.Unit)
                    {
                        text = unitType.TranslatedText;
                    }
                    else
                    {
                        // ValueUnit joins display text and unit text with a space, so "12.5" and
                        // "mm" give "12.5 mm".
                        text = string.Format(CultureInfo.CurrentCulture, "{0} {1}", cell.GetDisplayText(cellPosition), unitType.TranslatedText); 
                    }                   

                    GridPaint.DrawImageAndText(e.Graphics, clientRectangle, Image,
                        ImageAlignment, ImageStretch,
                        text,
                        StringFormat, AlignTextToImage, Border,
                        ForeColor, GetCellFont(cell));
                }
            }
            else
            {
                if (originalVisualModel != null)
                {
                    // Rows without a unit go back to the original model's formats, undoing any
                    // formats left by an earlier row's unit.
                    DisplayFormat = originalVisualModel.DisplayFormat;
                    EditFormat = originalVisualModel.EditFormat;
                }

                base.DrawCell_ImageAndText(cell, cellPosition, e, clientRectangle);
            }

        }   

        /// <summary>
        /// This handler is used when no editability delegate is given, so every row counts as
        /// editable.
        /// </summary>
        private static bool DefaultIsEditableHandler(int tableRow)
        {
            return true;
        }

    }
}
