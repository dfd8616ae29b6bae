/*
 * A WrapPanel whose arrange pass breaks children into lines like WrapPanel, but stretches the last
 * child of every multi-item line to fill the rest of the line. Measuring is inherited.
 * ArrangeOverride walks the children and sums their extent along U, the stacking axis. It wraps
 * when the next child would exceed the available length, which is the final size minus the panel's
 * own Margin. arrangeLine then places one finished line. The static helpers supply a tolerant
 * greater-than and a bitwise NaN test, which tells whether ItemWidth or ItemHeight is set.
 */
namespace Zallevia.ToolSuite.Controls
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;

    public class StretchingLastItemWrappanel : WrapPanel
    {
        /// <summary>
        /// Orientation-neutral size. U is the extent along the stacking direction and V the extent
        /// across it; a horizontal panel maps width to U, and a vertical one swaps them.
        /// </summary>
        private struct UVSize
        {
            internal UVSize(Orientation orientation, double width, double height)
            {
                if (orientation == Orientation.Horizontal)
                {
                    this.U = width;
                    this.V = height;
                }
                else
                {
                    this.U = height;
                    this.V = width;
                }
            }

            internal double U;
            internal double V;
        }

        /// <summary>
        /// Both fields share the same eight bytes, so a double's raw bits can be read as an
        /// unsigned integer.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        private struct NanUnion
        {
            [FieldOffset(0)] internal double DoubleValue;
            [FieldOffset(0)] internal ulong UintValue;
        }

        #region Constants

        internal const double DBL_EPSILON = 2.220446049250313e-016; /* smallest such that 1.0+DBL_EPSILON != 1.0 */


        #endregion

        /// <summary>
        /// Uses a tolerance that grows with the magnitudes. For example, 0 and 1e-15 give eps = 10
        /// × 2.22e-16 ≈ 2.22e-15, and since the delta of 1e-15 lies inside it, they count as close.
        /// </summary>
        public static bool AreClose(double value1, double value2)
        {
            // in case they are Infinities (then epsilon check does not work)
            if (value1 == value2)
            {
                return true;
            }

            // This computes (|value1-value2| / (|value1| + |value2| + 10.0)) < DBL_EPSILON
            var eps = (Math.Abs(value1) + Math.Abs(value2) + 10.0) * DBL_EPSILON;
            var delta = value1 - value2;
            return (-eps < delta) && (eps > delta);
        }

        /// <summary>
        /// Strictly larger and not merely larger by rounding noise, so a line that overflows by a
        /// tiny error does not wrap.
        /// </summary>
        public static bool GreaterThan(double value1, double value2)
        {
            return (value1 > value2) && !AreClose(value1, value2);
        }

        /// <summary>
        /// An IEEE 754 double is NaN when all exponent bits are set and the mantissa is non-zero.
        /// Masking with the sign bit included accepts both signs, and infinities have a zero
        /// mantissa and return false.
        /// </summary>
        public static bool IsNaN(double value)
        {
            var t = new NanUnion { DoubleValue = value };
            var exp = t.UintValue & 0xfff0000000000000;
            var man = t.UintValue & 0x000fffffffffffff;

            return (exp == 0x7ff0000000000000 || exp == 0xfff0000000000000) && (man != 0);
        }

        /// <summary>
        /// Returns finalSize unchanged; only the children's positions depend on the computation.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            var firstInLine = 0;
            var itemWidth = this.ItemWidth;
            var itemHeight = this.ItemHeight;
            var accumulatedV = 0.0;
            // Fixed slot length along U, used only when the matching ItemWidth or ItemHeight is
            // set.
            var itemU = this.Orientation == Orientation.Horizontal ? itemWidth : itemHeight;
            var lineSize = default(UVSize);
            // Available space minus this panel's Margin. A width of 300 with 10 left and 10 right
            // gives U = 280 when horizontal.
            var uvFinalSize = new UVSize(this.Orientation, finalSize.Width - (this.Margin.Left + this.Margin.Right), finalSize.Height - (this.Margin.Top + this.Margin.Bottom));
            // WrapPanel's ItemWidth and ItemHeight default to NaN, so a NaN means the item size is
            // unset.
            var itemWidthSet = !IsNaN(itemWidth);
            var itemHeightSet = !IsNaN(itemHeight);
            // Chooses whichever fixed size lies along the stacking axis.
            var useItemU = this.Orientation == Orientation.Horizontal ? itemWidthSet : itemHeightSet;

            var children = this.InternalChildren;
            var count = children.Count;
            for (var i = 0; i < count; i++)
            {
                var child = children[i];

                if (child != null)
                {
                    // A set item size overrides the child's DesiredSize in each dimension
                    // separately.
                    var childSize = new UVSize(this.Orientation, itemWidthSet ? itemWidth : child.DesiredSize.Width, itemHeightSet ? itemHeight : child.DesiredSize.Height);
                    // Wrap when the running line plus this child passes the limit. With 200 used,
                    // a child of 100 and U = 280, 300 > 280 starts a new line.
                    if (GreaterThan(lineSize.U + childSize.U, uvFinalSize.U))
                    {
                        // Need to switch to another line
                        this.arrangeLine(accumulatedV, lineSize.V, firstInLine, i, useItemU, itemU, uvFinalSize);

                        // The next line starts below the finished one, offset by its thickness.
                        accumulatedV += lineSize.V;
                        // The child that caused the wrap opens the new line.
                        lineSize = childSize;

                        // A child longer than the whole line is placed alone. ++i makes the range
                        // exactly that child and moves i past it, so firstInLine below begins
                        // after it.
                        if (GreaterThan(childSize.U, uvFinalSize.U))
                        {
                            // The element is wider then the constraint - give it a separate line                    
                            this.arrangeLine(accumulatedV, childSize.V, i, ++i, useItemU, itemU, uvFinalSize);
                            accumulatedV += childSize.V;
                            // The oversized child's line is closed, so the running line starts
                            // empty.
                            lineSize = new UVSize();
                        }

                        // Marks the start of the line now being built.
                        firstInLine = i;
                    }
                    else
                    {
                        // Continue to accumulate a line
                        lineSize.U += childSize.U;
                        // A line is as thick as its thickest child.
                        lineSize.V = Math.Max(childSize.V, lineSize.V);
                    }
                }
            }

            // Arrange the last line, if any
            if (firstInLine < children.Count)
            {
                // Children after the last wrap still need placing; the range runs to the end of
                // the list.
                this.arrangeLine(accumulatedV, lineSize.V, firstInLine, children.Count, useItemU, itemU, uvFinalSize);
            }

            return finalSize;
        }

        /// <summary>
        /// Places children start to end-1 on one line. v is the offset across lines, lineV the line
        /// thickness and lineFinalSize.U the full line length.
        /// </summary>
        private void arrangeLine(double v, double lineV, int start, int end, bool useItemU, double itemU, UVSize lineFinalSize)
        {
            var uCoord = 0.0;
            var horizontal = this.Orientation == Orientation.Horizontal;
            var accumulatedU = 0d;

            var children = this.InternalChildren;

            // Null children are skipped and take up no length, so uCoord does not advance for
            // them.
            for (var i = start; i < end; i++)
            {
                var child = children[i];

                if (child != null)
                {
                    // Always starts from DesiredSize; a fixed item size replaces only the U slot
                    // below.
                    var childSize = new UVSize(this.Orientation, child.DesiredSize.Width, child.DesiredSize.Height);
                    // The slot length along U is the fixed item size when one is set, otherwise
                    // the child's own length.
                    var layoutSlotU = useItemU ? itemU : childSize.U;

                    // Only the last child of a line with at least two children stretches; a
                    // single-child line keeps its own slot. With a line of 280 and earlier slots
                    // of 100 and 80, the last child gets 100.
                    if (i == end - 1 && i != start)
                    {
                        // Check if we are the last item.
                        // Subtract the accumulated item sizes from the current line finalsize.
                        // This will ensure, that it takes exactly the remaining space in an not wrapped or unfinished row.
                        var itemWidth = lineFinalSize.U - accumulatedU;

                        // We always expand and stretch
                        child.Arrange(new Rect(horizontal ? uCoord : v, horizontal ? v : uCoord, horizontal ? itemWidth : lineV, horizontal ? lineV : itemWidth));
                    }
                    else
                    {
                        // Only add the item size to accumulatedU.
                        accumulatedU += layoutSlotU;
                        // Every other child gets exactly its slot length, with the line's full
                        // thickness across.
                        child.Arrange(new Rect(horizontal ? uCoord : v, horizontal ? v : uCoord, horizontal ? layoutSlotU : lineV, horizontal ? lineV : layoutSlotU));
                    }

                    // Adjust next item position                     
                    uCoord += layoutSlotU;
                }
            }
        }
    }
}
