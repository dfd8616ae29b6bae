using System;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls
{
    /// <summary>
    /// Panel, das seine Elemente zeilenweise umbricht und jede Zeile rechtsbündig anordnet.
    /// </summary>
    public class RightAlignedWrapPanel : Panel
    {
        #region OVERRIDING

        /// <summary>
        /// Misst die Elemente und berechnet die benötigte Größe aller Zeilen.
        /// </summary>
        /// <param name="availableSize">Verfügbare Größe.</param>
        /// <returns>Benötigte Größe.</returns>
        protected override Size MeasureOverride(Size availableSize)
        {
            // Rows wrap by the same rule used in ArrangeOverride; if the two rules differ,
            // measured and arranged rows no longer match.
            double currentRowWidth = 0;
            double currentRowHeight = 0;
            double totalHeight = 0;
            var totalWidth = 0d;

            foreach (UIElement child in InternalChildren)
            {
                // Each child is measured with the full available size, so one child wider than the
                // panel gets its own row and overflows.
                child.Measure(availableSize);
                var desiredSize = child.DesiredSize;

                // The test on currentRowWidth > 0 keeps an oversized first element on its row, so
                // no empty row is made.
                if (currentRowWidth + desiredSize.Width > availableSize.Width && currentRowWidth > 0)
                {
                    totalHeight += currentRowHeight;
                    totalWidth = Math.Max(totalWidth, currentRowWidth);
                    currentRowWidth = 0;
                    currentRowHeight = 0;
                }

                currentRowWidth += desiredSize.Width;
                currentRowHeight = Math.Max(currentRowHeight, desiredSize.Height);
            }

            if (currentRowWidth > 0)
            {
                totalHeight += currentRowHeight;
                totalWidth = Math.Max(totalWidth, currentRowWidth);
            }

            // With a finite width the panel takes the full width, so right alignment has room;
            // only with infinite width does it report the widest row.
            return new Size(double.IsInfinity(availableSize.Width) ? totalWidth : availableSize.Width, totalHeight);
        }

        /// <summary>
        /// Ordnet die Elemente zeilenweise rechtsbündig an.
        /// </summary>
        /// <param name="finalSize">Endgültige Größe.</param>
        /// <returns>Verwendete Größe.</returns>
        protected override Size ArrangeOverride(Size finalSize)
        {
            var rowWidth = finalSize.Width;
            double alreadyArrangedHeight = 0d;
            double currentRowHeight = 0d;
            var startIndex = 0;

            for (var i = 0; i < InternalChildren.Count; i++)
            {
                var child = InternalChildren[i];
                var desiredSize = child.DesiredSize;

                // A row breaks only when it already holds an element; finalSize.Width minus the
                // remaining width is that row's used width.
                if (rowWidth - desiredSize.Width < 0 &&
                    Math.Abs(rowWidth - finalSize.Width) > double.Epsilon)
                {
                    ArrangeLine(finalSize, alreadyArrangedHeight, startIndex, i);
                    alreadyArrangedHeight += currentRowHeight;
                    currentRowHeight = 0d;
                    rowWidth = finalSize.Width;
                    // The child that does not fit starts the next row, and its width is taken off
                    // the new row below.
                    startIndex = i;
                }

                rowWidth -= desiredSize.Width;
                currentRowHeight = Math.Max(currentRowHeight, desiredSize.Height);
            }

            // The last row is always laid out; with no children startIndex equals Count and
            // nothing is arranged.
            if (startIndex < InternalChildren.Count)
            {
                ArrangeLine(finalSize, alreadyArrangedHeight, startIndex, InternalChildren.Count);
            }

            return finalSize;
        }

        #region METHODS
        /// <summary>
        /// Ordnet die Elemente von <paramref name="start"/> bis ausschließlich <paramref name="end"/> rechtsbündig in einer Zeile an.
        /// </summary>
        /// <param name="finalSize">Endgültige Größe.</param>
        /// <param name="y">Vertikale Position der Zeile.</param>
        /// <param name="start">Index des ersten Elements.</param>
        /// <param name="end">Index hinter dem letzten Element.</param>
        private void ArrangeLine(Size finalSize, double y, int start, int end)
        {
            // Children are placed right to left from the right edge, so the first child of a row
            // ends up rightmost. Example: width 100, widths 30 and 20 give x=70 and x=50.
            var currentWidth = finalSize.Width;

            for (var i = start; i < end; i++)
            {
                var child = InternalChildren[i];
                var size = child.DesiredSize;
                currentWidth -= size.Width;

                child.Arrange(new Rect(currentWidth, y, size.Width, size.Height));
            }
        }
        #endregion //METHODS

        #endregion //OVERRIDING
    }
}
