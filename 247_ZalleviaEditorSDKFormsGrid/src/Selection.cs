/*
 * Extends the SourceGrid2 selection so that several rows and columns can be marked at once. It
 * also keeps two side lists that project the selection onto the header row and the header column.
 * Each Add, Remove or Clear event is mirrored into rowRanges, stored at column 0, and colRanges,
 * stored at row 0, and the header row and column are then invalidated so DrawSelectionMask can
 * paint those lists onto header cells. Clipboard paste and value clearing run inside an undo
 * sequence taken from the grid's service provider. Context menu captions pass through an optional
 * translation table.
 */
namespace Zallevia.EditorSDK.Forms.Grid
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    using Zallevia.Common.Translation;
    using Zallevia.Common.UndoSupport;

    using SourceGrid2;
    using SourceGrid2.Cells;

    /// <summary>
    /// Diese Klasse erweitert die Standardklasse der SourceGrid library.
    /// Sie soll es ermöglichen, daß nicht wie bisher immer nur eine einzelne Zeile
    /// oder Spalte, sondern nun auch mehrere zur gleichen Zeit markiert werden können.
    /// </summary>
    public class Selection : SourceGrid2.Selection
    {
        /// <summary>
        /// GetContextMenus looks up each menu item's text in this table as the key. While the table
        /// is null, captions stay untranslated.
        /// </summary>
        private TranslationTable transTable;

        /// <summary>
        /// Privates Reflection-Feld für den Zugriff auf den FocusPosition-Wert.
        /// </summary>
        private static FieldInfo focusPositionField;

        /// <summary>
        /// Liste enthält alle markierten Zeilenbereiche.
        /// </summary>
        /// <remarks>
        /// Die einzelnen Bereiche überschneiden sich nicht gegenseitig und berühren sich
        /// auch nicht gegenseitig. In diesem Fall werden sie zu einem einzelenen Bereich
        /// zusammengefaßt.
        /// </remarks>
        private ArrayList rowRanges;

        /// <summary>
        /// Liste enthält alle markierten Spaltenbereiche.
        /// </summary>
        /// <remarks>
        /// Die einzelnen Bereiche überschneiden sich nicht gegenseitig und berühren sich
        /// auch nicht gegenseitig. In diesem Fall werden sie zu einem einzelenen Bereich
        /// zusammengefaßt.
        /// </remarks>
        private ArrayList colRanges;

        static Selection()
        {
            // Resolves the base class's private instance field m_FocusPosition once for all
            // instances. SetFocusPosition needs the field to exist, because GetField returns null
            // when no field of that name is found.
            Selection.focusPositionField =
                typeof(SourceGrid2.Selection).GetField(
                    "m_FocusPosition",
                    BindingFlags.Instance | BindingFlags.NonPublic);
        }

        /// <summary>
        /// Der Rahmen zur Markierung der aktuell fokussierten Zelle,
        /// wenn das Grid keinen Fokus besitzt.
        /// </summary>
        private RectangleBorder inactiveBorder =
           new RectangleBorder(
              new Border(
                 Color.FromKnownColor(KnownColor.InactiveBorder), 2));

        /// <summary>
        /// Wird gesetzt sobald mit dem Erstellen einer Undo/Redo Sequenze begonnen wird.
        /// </summary>
        private bool seqCreated = false;

        /// <summary>
        /// Beschreibt die aktuelle UndoSequenz.
        /// </summary>
        private IUndoSequence sequence = null;

        /// <summary>
        /// Initialisiert eine neue Instanz von Selection.
        /// </summary>
        /// <param name="grid">Grid auf das sich die Selektion beziehen soll.</param>
        public Selection(GridVirtual grid)
            : base(grid)
        {
            // Both lists start empty and are changed only through OnSelectionChange and the
            // Add/Remove helpers it calls.
            this.rowRanges = new ArrayList();
            this.colRanges = new ArrayList();
        }

        /// <summary>
        /// Die aktuell fokussierte Zelle wird gesetzt.
        /// </summary>
        /// <param name="focusPosition">Zelle.</param>
        public void SetFocusPosition(Position focusPosition)
        {
            // Writes the focus position straight into the base class's private field through
            // reflection.
            Selection.focusPositionField.SetValue(this, focusPosition);

            // fokussierte Zelle wird zur Auswahlmenge hijnzugefügt.
            if (focusPosition != Position.Empty)
            {
                this.Add(focusPosition);
            }
            else
            {
                // An empty position clears the whole selection, so no cell stays marked once the
                // focus is gone.
                this.Clear();
            }
        }

        /// <summary>
        /// Überladene Standard-Eventmethode.
        /// Sorgt gegebenenfalls für das Neuzeichnen des Grids.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectionChange(SelectionChangeEventArgs e)
        {
            // The header lists are updated only after the base handler has run.
            base.OnSelectionChange(e);

            switch (e.EventType)
            {
                case SelectionChangeEventType.Add:
                    // The changed range is split into its row span, stored at column 0, and its
                    // column span, stored at row 0, so each list holds positions of header cells.
                    // Example: adding rows 2..4 by columns 3..5 adds 2..4 to the row list and 3..5
                    // to the column list.
                    this.AddRowRange(
                        new Range(e.Range.Start.Row, 0, e.Range.End.Row, 0));
                    this.AddColRange(
                        new Range(0, e.Range.Start.Column, 0, e.Range.End.Column));
                    break;
                case SelectionChangeEventType.Remove:
                    // Removal is split the same way: the row span is subtracted from rowRanges and
                    // the column span from colRanges.
                    this.RemoveRowRange(
                        new Range(e.Range.Start.Row, 0, e.Range.End.Row, 0));
                    this.RemoveColRange(
                        new Range(0, e.Range.Start.Column, 0, e.Range.End.Column));
                    break;
                case SelectionChangeEventType.Clear:
                    // Clear empties both lists and then rebuilds them from whatever ranges the
                    // selection still holds, instead of dropping every header highlight
                    // unconditionally.
                    this.colRanges.Clear();
                    this.rowRanges.Clear();
                    if (this.Count != 0)
                    {
                        foreach (Range range in this)
                        {
                            this.AddRowRange(
                                new Range(range.Start.Row, 0, range.End.Row, 0));
                            this.AddColRange(
                                new Range(0, range.Start.Column, 0, range.End.Column));
                        }
                    }

                    break;
            }

            // die komplette Kopfzeile und Kopfspalte neuzeichnen.
            base.Grid.InvalidateRange(
                new Range(0, 1, 0, base.Grid.ColumnsCount - 1));
            // The header column spans rows 1 to RowsCount-1 at column 0, and the header row spans
            // columns 1 to ColumnsCount-1 at row 0. The corner cell at 0,0 is left out of both,
            // which matches where the two lists are painted.
            base.Grid.InvalidateRange(
                new Range(1, 0, base.Grid.RowsCount - 1, 0));
        }

        /// <summary>
        /// Entfernen einer bestimmten Zeilenmarkierung.
        /// </summary>
        /// <param name="rowRange">Zeilenbereich.</param>
        /// <remarks>
        /// Liste mit den markierten Zeilen soll aktualisiert werden.
        /// </remarks>
        private void RemoveRowRange(Range rowRange)
        {
            // Subtracts rowRange from each stored row span, comparing rows only. A span can be
            // left alone, dropped, split in two or trimmed at one end.
            int i = 0;

            while (i < this.rowRanges.Count)
            {
                Range range = (Range) this.rowRanges[i];

                // No overlap: the removed rows lie wholly above or below this span.
                if ((rowRange.Start.Row > range.End.Row) ||
                    (rowRange.End.Row < range.Start.Row))
                {
                    // nichts tun
                }
                else if ((rowRange.Start.Row <= range.Start.Row) &&
                         (rowRange.End.Row >= range.End.Row))
                {
                    // The span is fully covered, so it is dropped. Decrementing i makes the i++
                    // below revisit the element that has just moved into slot i.
                    this.rowRanges.RemoveAt(i--);
                }
                else if ((rowRange.Start.Row > range.Start.Row) &&
                         (rowRange.End.Row < range.End.Row))
                {
                    // The removal lies strictly inside the span: the span keeps its lower part and
                    // the upper part is appended. Example: 2..9 minus 4..6 leaves 2..3 here and
                    // appends 7..9. The loop reaches that appended piece later, and since it lies
                    // outside 4..6 it stays unchanged.
                    this.rowRanges[i] = new Range(
                        range.Start.Row, 0, rowRange.Start.Row - 1, 0);
                    this.rowRanges.Add(new Range(
                        rowRange.End.Row + 1, 0, range.End.Row, 0));
                }
                else if (rowRange.Start.Row <= range.Start.Row)
                {
                    // The removal covers the start, so the span keeps only the rows after
                    // rowRange.End. Example: 2..9 minus 1..4 gives 5..9.
                    this.rowRanges[i] = new Range(
                        rowRange.End.Row + 1, 0, range.End.Row, 0);
                }
                else if (rowRange.End.Row >= range.End.Row)
                {
                    // The removal covers the end, so the span keeps only the rows before
                    // rowRange.Start. Example: 2..9 minus 7..12 gives 2..6.
                    this.rowRanges[i] = new Range(
                        range.Start.Row, 0, rowRange.Start.Row - 1, 0);
                }

                i++;
            }
        }

        /// <summary>
        /// Entfernen einer bestimmten Spaltenmarkierung.
        /// </summary>
        /// <param name="colRange">Spaltenbereich.</param>
        /// <remarks>
        /// Liste mit den markierten Spalten soll aktualisiert werden.
        /// </remarks>
        private void RemoveColRange(Range colRange)
        {
            // Same subtraction as RemoveRowRange, applied to the column numbers in colRanges, with
            // the same five cases and the same revisit after RemoveAt.
            int i = 0;

            while (i < colRanges.Count)
            {
                Range range = (Range) colRanges[i];

                if ((colRange.Start.Column > range.End.Column) ||
                    (colRange.End.Column < range.Start.Column))
                {
                    // nichts tun
                }
                else if ((colRange.Start.Column <= range.Start.Column) &&
                         (colRange.End.Column >= range.End.Column))
                {
                    this.colRanges.RemoveAt(i--);
                }
                else if ((colRange.Start.Column > range.Start.Column) &&
                         (colRange.End.Column < range.End.Column))
                {
                    // Example: columns 1..8 minus 3..4 leaves 1..2 in place and appends 5..8.
                    this.colRanges[i] = new Range(
                        0, range.Start.Column, 0, colRange.Start.Column - 1);
                    this.colRanges.Add(new Range(
                        0, colRange.End.Column + 1, 0, range.End.Column));
                }
                else if (colRange.Start.Column <= range.Start.Column)
                {
                    this.colRanges[i] = new Range(
                        0, colRange.End.Column + 1, 0, range.End.Column);
                }
                else if (colRange.End.Column >= range.End.Column)
                {
                    this.colRanges[i] = new Range(
                        0, range.Start.Column, 0, colRange.Start.Column - 1);
                }

                i++;
            }
        }

        /// <summary>
        /// Hinzufügen einer neuen Zeilenmarkierung.
        /// </summary>
        /// <param name="rowRange">Zeilenbereich.</param>
        /// <remarks>
        /// Liste mit den markierten Zeilen soll aktualisiert werden.
        /// </remarks>
        private void AddRowRange(Range rowRange)
        {
            // Merges rowRange into the first stored span it overlaps or directly borders, using
            // Range.Union. It is appended as a new span only when no stored span matches.
            bool added = true;

            for (int i = 0; i < this.rowRanges.Count; i++)
            {
                Range range = (Range)this.rowRanges[i];

                // Adjacent spans count as touching. Example: adding 6..8 next to a stored 3..5
                // matches because 6 equals 5 + 1, giving 3..8, while adding 7..8 would be appended
                // as a separate span.
                if (rowRange.IntersectsWith(range) ||
                    (rowRange.Start.Row == (range.End.Row + 1)) ||
                    (rowRange.End.Row == (range.Start.Row - 1)))
                {
                    this.rowRanges[i] = Range.Union(rowRange, range);
                    added = false;
                    break;
                }
            }

            if (added)
            {
                this.rowRanges.Add(rowRange);
            }
        }

        /// <summary>
        /// Hinzufügen einer neuen Spaltenmarkierung.
        /// </summary>
        /// <param name="colRange">Spaltenbereich.</param>
        /// <remarks>
        /// Liste mit den markierten Spalten soll aktualisiert werden.
        /// </remarks>
        private void AddColRange(Range colRange)
        {
            // Column counterpart of AddRowRange: merges with the first overlapping or adjacent
            // column span, otherwise appends.
            bool added = true;

            for (int i = 0; i < this.colRanges.Count; i++)
            {
                Range range = (Range)this.colRanges[i];

                if (colRange.IntersectsWith(range) ||
                    (colRange.Start.Column == (range.End.Column + 1)) ||
                    (colRange.End.Column == (range.Start.Column - 1)))
                {
                    this.colRanges[i] = Range.Union(colRange, range);
                    added = false;
                    break;
                }
            }

            if (added)
            {
                this.colRanges.Add(colRange);
            }
        }

        /// <summary>
        /// Überladene Methode.
        /// Erweitert die Standardmethode.
        /// Das Grid ist in dieser Version auch immer aktiv wenn eine Kopfzeile
        /// bzw. Kopfspalte markiert ist.
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="e"></param>
        /// <param name="rangeToRedraw"></param>
        public override void DrawSelectionMask(
            GridSubPanel panel, PaintEventArgs e, Range rangeToRedraw)
        {
            // An empty selection paints nothing, and that includes the header highlights drawn
            // further down in this method.
            if (this.Count == 0)
            {
                return;
            }

            // grid is null when the owner is not an SDataGrid. In that case the header
            // highlighting is skipped and the grid is treated as active.
            SDataGrid grid = base.Grid as SDataGrid;
            bool gridActive = true;
            // The current clip is saved here and restored in finally, because SetClip below
            // narrows painting to the invalidated rectangle.
            Region oldRegion = e.Graphics.Clip;
            // One brush in the selection BackColor serves every fill except the focus cell's own
            // colour; it is disposed in finally.
            SolidBrush brush = new SolidBrush(base.BackColor);

            if (grid != null)
            {
                gridActive = grid.IsEntered;
            }

            try
            {
                e.Graphics.SetClip(e.ClipRectangle);

                // fokussierte Zelle darf keine Hintergrundfarbe besitzen.
                Rectangle focus = Rectangle.Empty;

                // focus stays Rectangle.Empty when there is no focus position, so excluding or
                // filling it later changes nothing visible.
                if (!base.FocusPosition.IsEmpty())
                {
                    focus = panel.RectangleGridToPanel(
                        base.Grid.PositionToDisplayRect(base.FocusPosition));
                }

                // Wird die aktuell fokussierte Zelle bearbeitet?
                ICellVirtual editCell = base.Grid.GetCell(base.FocusPosition);

                // AllRanges paints cell by cell: each selected position inside rangeToRedraw is
                // filled unless it is the focus cell or holds no cell. No borders are drawn in
                // this branch.
                if ((this.MaskStyle & SelectionMaskStyle.AllRanges) ==
                        SelectionMaskStyle.AllRanges)
                {
                    PositionCollection posCollect =
                        this.GetCellsPositions();

                    for (int i = 0; i < posCollect.Count; i++)
                    {
                        if (rangeToRedraw.Contains(posCollect[i]) &&
                            (posCollect[i] != base.FocusPosition) &&
                            (base.Grid.GetCell(posCollect[i]) != null))
                        {
                            Rectangle rect = panel.RectangleGridToPanel(
                                base.Grid.PositionToDisplayRect(posCollect[i]));

                            e.Graphics.FillRectangle(brush, rect);
                        }
                    }
                }
                else
                {
                    // Otherwise, each selection range that touches the redraw area is filled as
                    // one rectangle.
                    for (int i = 0; i < this.Count; i++)
                    {
                        Range selectionRange = this[i];

                        if (selectionRange.IntersectsWith(rangeToRedraw))
                        {
                            Rectangle displayRectangle =
                                panel.RectangleGridToPanel(
                                    base.Grid.RangeToDisplayRect(selectionRange));

                            // A range that holds the focus cell is filled as a region with the
                            // focus rectangle cut out, so the focus cell keeps its own background.
                            if (selectionRange.Contains(base.FocusPosition))
                            {
                                using (Region reg = new Region(displayRectangle))
                                {
                                    reg.Exclude(focus);
                                    e.Graphics.FillRegion(brush, reg);
                                }
                            }
                            else
                            {
                                e.Graphics.FillRectangle(brush, displayRectangle);
                            }

                            // All mode draws a border around every painted range.
                            if (base.BorderMode == SelectionBorderMode.All)
                            {
                                GridPaint.DrawBorder(
                                    e.Graphics, displayRectangle, base.Border);
                            }
                            else if (base.BorderMode == SelectionBorderMode.FocusRange)
                            {
                                // der Bereich mit der fokussierten Zelle wird,
                                // sofern diese nicht bearbeitet wird, durch einen
                                // Rahmen gekennzeichnet.
                                if ((this.Count == 1 || selectionRange.Contains(this.FocusPosition)) &&
                                    (editCell == null ||
                                     !editCell.IsEditing(base.FocusPosition)))
                                {
                                    // The border follows whether the SDataGrid is entered: the
                                    // normal Border when it is, inactiveBorder in the system
                                    // InactiveBorder colour when it is not.
                                    if (gridActive)
                                    {
                                        GridPaint.DrawBorder(e.Graphics, displayRectangle,
                                                             base.Border);
                                    }
                                    else
                                    {
                                        GridPaint.DrawBorder(
                                            e.Graphics, displayRectangle,
                                            inactiveBorder);
                                    }
                                }
                            }
                        }
                    }
                }

                // soll die aktuell selektierte Kopf- bzw.
                // Spaltenzelle markiert werden?
                if (grid != null)
                {
                    // Kopfzeile hervorheben?
                    if (grid.HighlightSelColHeader &&
                        grid.SelectionMode != GridSelectionMode.Row &&
                        rangeToRedraw.IntersectsWith(new Range(
                            0, 1, 0, grid.ColumnsCount - 1)))
                    {
                        // Every stored column span sits on row 0, so RangeToDisplayRect yields the
                        // header cells above the selected columns. This step is skipped in row
                        // selection mode.
                        foreach (Range range in this.colRanges)
                        {
                            e.Graphics.FillRectangle(brush,
                                panel.RectangleGridToPanel(
                                    base.Grid.RangeToDisplayRect(range)));
                        }
                    }

                    // Kopfspalte hervorheben?
                    if (grid.HighlightSelRowHeader &&
                        grid.SelectionMode != GridSelectionMode.Column &&
                        rangeToRedraw.IntersectsWith(new Range(
                            1, 0, grid.RowsCount - 1, 0)))
                    {
                        // Every stored row span sits on column 0, so this fills the header cells
                        // left of the selected rows. This step is skipped in column selection
                        // mode.
                        foreach (Range range in this.rowRanges)
                        {
                            e.Graphics.FillRectangle(brush,
                                panel.RectangleGridToPanel(
                                    base.Grid.RangeToDisplayRect(range)));
                        }
                    }
                }

                // The focus cell is painted last, on top of the fills above, and only while it is
                // not being edited, so an open editor is not covered.
                if ((editCell != null) &&
                    rangeToRedraw.Contains(this.FocusPosition) &&
                    !editCell.IsEditing(base.FocusPosition))
                {
                    // A Transparent FocusBackColor skips the fill and leaves the cell's own
                    // background visible.
                    if (base.FocusBackColor != Color.Transparent)
                    {
                        using (Brush fbrush = new SolidBrush(base.FocusBackColor))
                        {
                            e.Graphics.FillRectangle(fbrush, focus);
                        }
                    }

                    // FocusCell mode borders only the focus cell, again switching to
                    // inactiveBorder when the grid is not entered.
                    if (base.BorderMode == SelectionBorderMode.FocusCell)
                    {
                        if (gridActive)
                        {
                            GridPaint.DrawBorder(e.Graphics, focus, base.Border);
                        }
                        else
                        {
                            GridPaint.DrawBorder(
                                e.Graphics, focus, inactiveBorder);
                        }
                    }
                }
            }
            finally
            {
                brush.Dispose();
                // The saved region, which Graphics.Clip returned as a copy, is put back and then
                // disposed.
                e.Graphics.Clip = oldRegion;
                oldRegion.Dispose();
            }
        }

        /// <summary>
        /// Überladene Standard-Eventmethode.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellGotFocus(CellGotFocusEventArgs e)
        {
            base.OnCellGotFocus(e);

            // When the base handling marks the event cancelled, the focus position is still
            // written through SetFocusPosition and the selection is repainted.
            if (e.Cancel)
            {
                this.SetFocusPosition(e.Position);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Das ContextMenu soll jetzt je nach
        /// der aktuell gewählten Sprache angezeigt werden.
        /// </summary>
        /// <returns>Kontextmenü der Markierungsklasse.</returns>
        public override MenuCollection GetContextMenus()
        {
            // Captions are rewritten in place on the items the base returned. An item changes only
            // when TransTable has an entry keyed by its current text; all other items keep their
            // text.
            MenuCollection mc = base.GetContextMenus();

            if (mc != null)
            {
                foreach (MenuItem mItem in mc)
                {
                    if (transTable != null && transTable.Contains(mItem.Text))
                        mItem.Text = transTable[mItem.Text].TranslatedMsg;
                }
            }
            return mc;
        }

        /// <summary>
        /// May be null, in which case GetContextMenus returns the base menus unchanged.
        /// </summary>
        public TranslationTable TransTable
        {
            get
            {
                return transTable;
            }
            set
            {
                this.transTable = value;
            }
        }

        public override void OnClipboardPaste()
        {
            // The paste runs between BeginUndo and EndUndo, so the cell changes it makes fall into
            // one undo sequence.
            this.BeginUndo();
            base.OnClipboardPaste();
            this.EndUndo();
        }

        public override void ClearValues()
        {
            // Clearing is bracketed the same way as paste, so the cleared values fall into one
            // undo sequence.
            this.BeginUndo();
            base.ClearValues();
            this.EndUndo();
        }

        /// <summary>
        /// Opens an undo sequence on the grid's manager when one exists. seqCreated records whether
        /// no sequence was open before, so EndUndo closes only a sequence this call opened and
        /// leaves an outer one to whoever started it.
        /// </summary>
        protected void BeginUndo()
        {
            if (this.UndoSupportEnabled)
            {
                // The lock makes the open check and BeginUndo one step against other code that
                // locks the same manager.
                lock (this.UndoManager)
                {
                    this.seqCreated = !this.UndoManager.IsSequenceCreated();
                    this.sequence = this.UndoManager.BeginUndo(true);
                }
            }
        }

        protected void EndUndo()
        {
            if (this.UndoSupportEnabled)
            {
                // Ends only the sequence this instance opened; a sequence that was already open is
                // left for its owner to close.
                if (this.seqCreated)
                    this.UndoManager.EndUndo(this.sequence);
            }
        }

        protected bool UndoSupportEnabled
        {
            get
            {
                // Grid must be an SDataGrid, since the cast throws InvalidCastException otherwise.
                // Undo is enabled only when the global variables carry an UndoRedoManager.
                SDataGrid grid = (SDataGrid)this.Grid;
                return grid.ServiceProvider.GlobalVariables.UndoManager != null;
            }
        }

        protected UndoRedoManager UndoManager
        {
            get
            {
                // Same lookup as UndoSupportEnabled and may return null, which is why BeginUndo
                // and EndUndo check UndoSupportEnabled first.
                SDataGrid grid = (SDataGrid)this.Grid;
                return grid.ServiceProvider.GlobalVariables.UndoManager;
            }
        }
    }
}
