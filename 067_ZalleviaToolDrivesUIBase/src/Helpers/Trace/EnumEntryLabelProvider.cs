/*
 * Turns numeric axis values into enumeration entry names for both tick and cursor labels, where a
 * value matches an entry whose index lies within 0.000001 of it. Matched values are thinned out:
 * the first and last whole-number positions inside the visible range, plus up to two evenly spaced
 * points between them, keep their names, and other matches get an empty label. Strings, unmatched
 * values and exceptions fall back to the value's own text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using SciChart.Core.Extensions;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    public class EnumEntryLabelProvider : NumericLabelProvider
    {
        private readonly IList<EnumEntry> _possibilities;

        public EnumEntryLabelProvider(IList<EnumEntry> possibilities)
        {
            _possibilities = possibilities;
        }

        public override string FormatLabel(IComparable dataValue)
        {
            return GetLabelText(dataValue);
        }

        public override string FormatCursorLabel(IComparable dataValue)
        {
            return GetLabelText(dataValue);
        }

        private string GetLabelText(IComparable dataValue)
        {
            string result = null;
            try
            {
                if (!(dataValue is string))
                {
                    if (_possibilities?.FirstOrDefault(x => Math.Abs(x.Index.ToDouble() - dataValue.ToDouble()) < 0.000001) != null)
                    {
                        var min = ParentAxis.VisibleRange.Min.ToDouble();
                        var max = ParentAxis.VisibleRange.Max.ToDouble();
                        var diff = ParentAxis.VisibleRange.Diff.ToDouble();
                        var minVisible = ParentAxis.TickProvider.GetMajorTicks(ParentAxis).Min();
                        var maxVisible = ParentAxis.TickProvider.GetMajorTicks(ParentAxis).Max();

                        // These are the outermost whole-number positions inside both the visible
                        // range and the major ticks; range 0.3 to 9.6 with ticks 0 to 10 gives
                        // niceMin 1 and niceMax 9.
                        var niceMin = Math.Ceiling(Math.Max(minVisible, min));
                        var niceMax = Math.Floor(Math.Min(maxVisible, max));
                        // In that example the ratio is 8 / 9.3, about 0.86, so all three
                        // thresholds are met and step becomes 3.
                        var visibleRatio = Math.Abs(niceMax - niceMin) / diff;
                        var step = 0;

                        if (visibleRatio >= 0.25)
                        {
                            step++;
                        }

                        if (visibleRatio >= 0.5)
                        {
                            step++;
                        }

                        if (visibleRatio >= 0.75)
                        {
                            step++;
                        }

                        var currentValue = dataValue.ToDouble();

                        // Both ends of the span always keep their names.
                        if (Math.Abs(currentValue - niceMin) < 0.00000001)
                        {
                            return _possibilities?.FirstOrDefault(x => Math.Abs(x.Index.ToDouble() - dataValue.ToDouble()) < 0.000001)?.Name;
                        }

                        if (Math.Abs(currentValue - niceMax) < 0.00000001)
                        {
                            return _possibilities?.FirstOrDefault(x => Math.Abs(x.Index.ToDouble() - dataValue.ToDouble()) < 0.000001)?.Name;
                        }

                        // With niceMin 1, niceMax 9 and step 3, the inner points are about 3.67
                        // and 6.33, so entries at 4 and 6 fall within 0.5 and are labelled.
                        var realStep = (niceMax - niceMin) / step;
                        for (var i = 1; i < step; i++)
                        {
                            if (currentValue >= niceMin + (i * realStep) - 0.5 && currentValue <= niceMin + (i * realStep) + 0.5)
                            {
                                return _possibilities?.FirstOrDefault(x => Math.Abs(x.Index.ToDouble() - dataValue.ToDouble()) < 0.000001)?.Name;
                            }
                        }
                        // A matched value away from the ends and inner points gets an empty label
                        // rather than its number.
                        return string.Empty;
                    }

                    result = _possibilities?.FirstOrDefault(x => Math.Abs(x.Index.ToDouble() - dataValue.ToDouble()) < 0.000001)?.Name;
                }
            }
            catch
            {
                // ignored
            }

            // A string input, an unmatched number, a null entry list or a caught exception all
            // leave result null, so the value's text is shown.
            return result ?? dataValue.ToString();
        }
    }
}
