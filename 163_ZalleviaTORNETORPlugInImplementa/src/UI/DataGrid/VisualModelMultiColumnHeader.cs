using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SourceLibrary.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Trace;
using SourceGrid2.Cells;
using SourceGrid2;
using Zallevia.EditorSDK.Forms.Grid;
using ColumnStyle = Zallevia.EditorSDK.Forms.Grid.ColumnStyle;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid
{
    /// <summary>
    /// Header cell that draws one caption over several columns and, when column styles are given, a
    /// row of sub-captions below it.
    /// </summary>
    public class VisualModelMultiColumnHeader : VModelHeader
    {
        private readonly IEditorServiceProvider ServiceProvider;
        private readonly List<ColumnStyle> spannedColumnStyles;
        private readonly string caption;

        /// <summary>
        /// Initializes a new instance of the <see cref="VisualModelMultiColumnHeader" /> class.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="textAlignment">The text alignment.</param>
        public VisualModelMultiColumnHeader(IEditorServiceProvider serviceProvider, string caption, ContentAlignment textAlignment)
        {
            this.ServiceProvider = serviceProvider;
            this.caption = caption;
            this.TextAlignment = textAlignment;
        }

        private int subCaptionColumnSpan = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="VisualModelMultiColumnHeader" /> class.
        /// Use this method if you want to have an additional headerfield that spans 1 or more columns.
        /// The number of columns to surrond is based on the items in the <see cref="spannedColumnStyles"/> list.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="textAlignment">The text alignment.</param>
        /// <param name="spannedColumnStyles">The spanned column styles.</param>
        public VisualModelMultiColumnHeader(IEditorServiceProvider serviceProvider, string caption, ContentAlignment textAlignment, List<ColumnStyle> spannedColumnStyles)
            : this(serviceProvider, caption, textAlignment)
        {
            this.spannedColumnStyles = spannedColumnStyles;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VisualModelMultiColumnHeader"/> class.
        /// Use this method if you want to have an additional headerfield that spans 2 or more columns.
        /// When the spanning is higher than 2 columns the columns will be aggregated in groups.
        /// The number of columns per spanning group is dependant on the <paramref name="subCaptionColumnSpan"/> parameter.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="textAlignment">The text alignment.</param>
        /// <param name="spannedColumnStyles">The spanned column styles.</param>
        public VisualModelMultiColumnHeader(IEditorServiceProvider serviceProvider, string caption, ContentAlignment textAlignment, List<ColumnStyle> spannedColumnStyles, int subCaptionColumnSpan)
            : this(serviceProvider, caption, textAlignment, spannedColumnStyles)
        {
            this.subCaptionColumnSpan = subCaptionColumnSpan;
        }


        protected override void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition, PaintEventArgs e, System.Drawing.Rectangle clientRectangle)
        {
            System.Drawing.Rectangle drawRectangle = clientRectangle;
            if (spannedColumnStyles != null)
            {
                // The main caption keeps the top two thirds of the cell; the sub-captions take the
                // remaining third. For a 30 px cell, the caption gets 20 px and the sub-captions
                // start at y = 20.
                int oldHeight = (int)((drawRectangle.Height / 3.0) * 2.0);
                drawRectangle = new System.Drawing.Rectangle(
                    drawRectangle.Location,
                    new System.Drawing.Size(drawRectangle.Width, oldHeight));
                // With a span of 1, each sub-caption sits over its own column, placed at the X of
                // that column's cell in row 1.
                if (subCaptionColumnSpan == 1)
                {
                    foreach (ColumnStyle spannedColumnStyle in spannedColumnStyles)
                    {
                        System.Drawing.Size drawSize = new System.Drawing.Size(spannedColumnStyle.Width, (int)(clientRectangle.Height / 3.0 + 1));
                        // Row 1 must hold a real Cell in every spanned column, or this cast
                        // throws.
                        SourceGrid2.Cells.Real.Cell underlayedCell = (SourceGrid2.Cells.Real.Cell)spannedColumnStyle.GetCell(1);
                        System.Drawing.Point startPoint = new System.Drawing.Point(underlayedCell.LocationRelative.X, drawRectangle.Bottom);
                        System.Drawing.Rectangle spanningRectangle = new System.Drawing.Rectangle(startPoint, drawSize);
                        using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(ForeColor))
                        {
                            e.Graphics.DrawString(GetTranslatedText(spannedColumnStyle.Caption), GetCellFont(cell), brush, spanningRectangle, StringFormat);
                        }
                    }
                }
                else
                {
                    // Running X offset from the header's left edge, so each group starts where the
                    // previous group ended.
                    int spanningWidth = 0;
                    // Steps one group at a time, taking the caption from the group's first column.
                    // The column count should be a multiple of the span, or the inner loop reads
                    // past the end of the list.
                    for (int i = 0; i < spannedColumnStyles.Count; i += subCaptionColumnSpan)
                    {
                        ColumnStyle spannedColumnStyle = spannedColumnStyles[i];

                        int width = 0;
                        for (int j = 0; j < subCaptionColumnSpan; j++)
                        {
                            // A group's width is the sum of its column widths. For a span of 2
                            // with widths 40 and 60, the group is 100 px wide.
                            width += spannedColumnStyles[i + j].Width;
                        }
                        System.Drawing.Size drawSize = new System.Drawing.Size(width, (int)(clientRectangle.Height / 3.0 + 1));
                        System.Drawing.Point startPoint = new System.Drawing.Point(drawRectangle.Left + spanningWidth, drawRectangle.Bottom);
                        spanningWidth += width;
                        System.Drawing.Rectangle spanningRectangle = new System.Drawing.Rectangle(startPoint, drawSize);
                        using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(ForeColor))
                        {
                            e.Graphics.DrawString(GetTranslatedText(spannedColumnStyle.Caption), GetCellFont(cell), brush, spanningRectangle, StringFormat);
                        }
                    }
                }
            }
            // Drawn last, into the shortened rectangle when sub-captions exist, otherwise into the
            // full cell.
            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(GetTranslatedText(caption), GetCellFont(cell), brush, drawRectangle, StringFormat);
            }
        }


        /// <summary>
        /// Returns the text unchanged when the translation table has no entry for it.
        /// </summary>
        private string GetTranslatedText(string text)
        {
            if (ServiceProvider.TransTable.Contains(text))
            {
                return ServiceProvider.TransTable[text].TranslatedMsg;
            }
            else
            {
                return text;
            }
        }
    }
}
