/*
 * Grid cell visual model that shows a value, its unit, or both, and changes a cell's look based on
 * a per-row editability callback. Each drawing step asks IsEditable about the cell's row and reads
 * the DataCell's DisplayEnable and Valid flags. Enabled cells in non-editable rows get a light
 * grey background and no text, and invalid cells in editable rows get a red mark. Display and edit
 * formats come from the UnitType when one is given, otherwise from the original model.
 */
using SourceLibrary.Drawing;
using Zallevia.EditorSDK.Unit;
using SourceGrid2.VisualModels;
using System.Windows.Forms;
using SourceGrid2.Cells;
using SourceGrid2;
using Zallevia.EditorSDK.Forms.Grid;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid
{
    public class VisualModelUnitEnabled : VModelText
    {
        

        /// <summary>
        /// Called with the cell's row on every border, background and text paint, so its answer
        /// decides the look of that row's cells.
        /// </summary>
        public delegate bool IsEditableHandler(int tableRow);

        public enum DisplayOption
        {
            Value, Unit, ValueUnit
        }

        private readonly IsEditableHandler IsEditable;
        private readonly UnitType unitType;
        /// <summary>
        /// ValueUnit unless a constructor that takes a DisplayOption sets it.
        /// </summary>
        private DisplayOption displayOption = DisplayOption.ValueUnit;
        

        /// <summary>
        /// Without a UnitType, unitType stays null and DrawCell_ImageAndText falls back to the base
        /// text drawing; formats are copied only when the original is a VModelText.
        /// </summary>
        public VisualModelUnitEnabled(IVisualModel original, IsEditableHandler isEditableHandler)
        {
            this.TextAlignment = original.TextAlignment;
            if (original is VModelText)
            {
                this.DisplayFormat = (original as VModelText).DisplayFormat;
                this.EditFormat = (original as VModelText).EditFormat;
            }
            IsEditable = isEditableHandler;
        }

        /// <summary>
        /// Uses DefaultIsEditableHandler, which treats every row as editable.
        /// </summary>
        public VisualModelUnitEnabled(IVisualModel original, UnitType unitType)
            : this(original, unitType, new IsEditableHandler(DefaultIsEditableHandler))
        {
        }

        public VisualModelUnitEnabled(IVisualModel original, UnitType unitType, IsEditableHandler isEditableHandler)
        {
            this.TextAlignment = original.TextAlignment;
            this.unitType = unitType;
            this.DisplayFormat = unitType.DisplayFormat;
            this.EditFormat = unitType.EditFormat;
            IsEditable = isEditableHandler;
        }


        public VisualModelUnitEnabled(IVisualModel original, UnitType unitType, DisplayOption displayOption)
            : this(original, unitType, new IsEditableHandler(DefaultIsEditableHandler))
        {
            // A unit-only cell is left aligned, overriding the alignment copied from the original.
            if (displayOption == DisplayOption.Unit)
            {
                this.TextAlignment = ContentAlignment.MiddleLeft;
            }
            this.displayOption = displayOption;
        }

        public VisualModelUnitEnabled(IVisualModel original, UnitType unitType, IsEditableHandler isEditableHandler, DisplayOption displayOption)
            : this(original, unitType, isEditableHandler)
        {
            if (displayOption == DisplayOption.Unit)
            {
                this.TextAlignment = ContentAlignment.MiddleLeft;
            }
            this.displayOption = displayOption;
        }

        protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e, System.Drawing.Rectangle clientRectangle)
        {
            DataCell dataCell = cell as DataCell;
            // Value cells get a 2 px red border for invalid input in editable rows; unit cells
            // handle their left edge separately below.
            if (displayOption != DisplayOption.Unit)
            {
                if (dataCell != null && dataCell.DisplayEnable &&
                    IsEditable(cellPosition.Row) && !dataCell.Valid)
                {
                    GridPaint.DrawBorder(
                        e.Graphics,
                        clientRectangle,
                        new RectangleBorder(new Border(System.Drawing.Color.Red, 2)));
                }
                else
                {
                    GridPaint.DrawBorder(e.Graphics, clientRectangle, Border);
                }
            }
            else
            {
                GridPaint.DrawBorder(e.Graphics, clientRectangle, Border);
                bool cellEnabled = dataCell != null && dataCell.DisplayEnable;
                if (dataCell != null && dataCell.DisplayEnable &&
                    IsEditable(cellPosition.Row) && !dataCell.Valid)
                {
                    // In unit mode the red mark is a 1 px wide strip just left of the cell at X −
                    // 1, not a full border.
                    clientRectangle = new System.Drawing.Rectangle(
                        clientRectangle.X - 1,
                        clientRectangle.Y,
                        1,
                        clientRectangle.Height);
                    GridPaint.DrawBorder(
                        e.Graphics,
                        clientRectangle,
                        new RectangleBorder(new Border(System.Drawing.Color.Red, 1)));
                }
                else if (!cellEnabled || IsEditable(cellPosition.Row))
                {
                    // For disabled cells or editable rows, a 2 px wide strip in window colour at X
                    // − 1 paints over the left edge; enabled cells in non-editable rows keep that
                    // edge.
                    clientRectangle = new System.Drawing.Rectangle(
                        clientRectangle.X - 1,
                        clientRectangle.Y,
                        2,
                        clientRectangle.Height - 1);
                    GridPaint.DrawBorder(
                        e.Graphics,
                        clientRectangle,
                        new RectangleBorder(new Border(System.Drawing.SystemColors.Window, 1)));
                }
            }
        }

        protected override void DrawCell_Background(ICellVirtual cell, Position cellPosition, PaintEventArgs e, System.Drawing.Rectangle clientRectangle)
        {
            // Direct cast: a cell that is not a DataCell throws InvalidCastException here and in
            // DrawCell_ImageAndText, unlike DrawCell_Border, which uses as.
            if (((DataCell)cell).DisplayEnable &&
                !IsEditable(cellPosition.Row))
            {
                e.Graphics.FillRectangle(
                    System.Drawing.Brushes.LightGray,
                    clientRectangle);
            }
            else
            {
                base.DrawCell_Background(cell, cellPosition, e, clientRectangle);
            }
        }

        protected override void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition, PaintEventArgs e, System.Drawing.Rectangle clientRectangle)
        {
            bool cellEnabled = ((DataCell)cell).DisplayEnable;
            // The order matters: disabled cells keep the base text, while enabled cells in
            // non-editable rows return without any text, leaving only the grey background.
            if (!cellEnabled)
            {
                base.DrawCell_ImageAndText(cell, cellPosition, e, clientRectangle);
                return;
            }
            if (!IsEditable(cellPosition.Row))
            {
                return;
            }
            if (unitType == null)
            {
                base.DrawCell_ImageAndText(cell, cellPosition, e, clientRectangle);
                return;
            }
            string displayText;
            // For example, display text "12.5" and unit text "mm" give "12.5", "mm" or "12.5 mm"
            // for Value, Unit and ValueUnit.
            if (displayOption == DisplayOption.Value)
            {
                displayText = cell.GetDisplayText(cellPosition);
            }
            else if (displayOption == DisplayOption.Unit)
            {
                displayText = unitType.TranslatedText;
            }
            else
            {
                displayText = string.Format(CultureInfo.CurrentCulture,"{0} {1}", cell.GetDisplayText(cellPosition), unitType.TranslatedText);
            }
            GridPaint.DrawImageAndText(
               e.Graphics,
               clientRectangle,
               Image,
               ImageAlignment,
               ImageStretch,
               displayText,
               StringFormat,
               AlignTextToImage,
               Border,
               ForeColor,
               GetCellFont(cell));
        }

        /// <summary>
        /// The default for constructors without a handler: every row counts as editable, so the
        /// grey non-editable look never appears.
        /// </summary>
        private static bool DefaultIsEditableHandler(int tableRow)
        {
            return true;
        }
    }
}
