/*
 * Formats y-axis tick labels and cursor labels for a trace channel whose sample type is TType, on
 * top of the exponential label provider. Tick labels first pick a fixed-point pattern from the
 * axis's visible range and whether any major tick is negative. Float and double channels switch to
 * exponential notation at large or tiny magnitudes, while other channels are formatted by
 * data-type knowledge objects from DataTypeKnowledgeFactory, driven by the physical unit
 * definition. Cursor labels use the same magnitude rules with a fixed pattern and append the unit,
 * where a set UnitOverride wins over Unit.
 */
using System;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using SciChart.Core.Extensions;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    /// <summary>
    /// Provides lables for the y axis
    /// </summary>
    /// <typeparam name="TType">Datatype</typeparam>
    public class TraceChannelWrapperLabelProvider<TType> : ExponentialLabelProvider
    {
        /// <summary>
        /// Unit definition passed to every knowledge formatting call; the parameterless constructor
        /// leaves it and all three knowledge fields null.
        /// </summary>
        private readonly PhysicalUnitDefinition _physicalUnitDefinition;
        private IDataTypeKnowledge<TType> _knowledge;
        private IDataTypeKnowledge<double> _doubleKnowledge;
        private IDataTypeKnowledge<long> _longKnowledge;
        private double _rangeDiff;
        private bool _hasNegativeTick;

        /// <summary>
        /// Ctor
        /// </summary>
        public TraceChannelWrapperLabelProvider()
        {
            
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="physicalUnitDefinition">PhysicalUnitDefinition</param>
        /// <param name="unitText">Unit</param>
        public TraceChannelWrapperLabelProvider(PhysicalUnitDefinition physicalUnitDefinition, string unitText) : base(unitText)
        {
            _physicalUnitDefinition = physicalUnitDefinition;
            // Knowledge for the channel's own type, used when a value arrives already as TType;
            // the double and long instances serve the converted paths.
            _knowledge = DataTypeKnowledgeFactory.GetKnowledge<TType>();
            _doubleKnowledge = DataTypeKnowledgeFactory.GetKnowledge<double>();
            _longKnowledge = DataTypeKnowledgeFactory.GetKnowledge<long>();
        }

        /// <summary>
        /// The represented range difference
        /// </summary>
        public virtual double RangeDiff => ParentAxis?.VisibleRange?.Diff?.ToDouble() ?? 0;

        /// <summary>
        /// Indicates if the tick range has negative ticks
        /// </summary>
        public virtual bool HasNegativeTick => ParentAxis?.TickProvider?.GetMajorTicks(ParentAxis)?.Min() < 0;

        /// <summary>
        /// Label formating for the y axis
        /// </summary>
        /// <param name="dataValue">value</param>
        /// <returns>formatted string</returns>
        public override string FormatLabel(IComparable dataValue)
        {
            // Default for narrow ranges: at least one and at most four decimals, e.g. 0.5 gives
            // "0.5" and 0.25 gives "0.25".
            var precisionString = "0.0###";

            // With a negative major tick only a range above 5 changes the pattern. Without
            // negative ticks, a range from 1 to 5 also drops to one decimal, e.g. a range of 3
            // formats 2.24 as "2.2".
            if(HasNegativeTick)
            {
                if (RangeDiff > 5)
                {
                    precisionString = "0";
                }
            }
            else
            {
                if (RangeDiff > 5)
                {
                    precisionString = "0";
                }
                else if (RangeDiff <= 5 && RangeDiff >= 1)
                {
                    precisionString = "0.0";
                }
            }
            // Floating channels choose notation by magnitude; an exception from the conversion is
            // caught and formatting continues with the type checks below.
            if (typeof(TType) == typeof(float) || typeof(TType) == typeof(double))
            {
                try
                {
                    var dataValue2 = dataValue.ToDouble();

                    // Magnitudes of 10000 or more are shown exponentially, e.g. 12345 as "1.2E+4".
                    if (dataValue2 >= 10000 || dataValue2 <= -10000)
                    {
                        if (Math.Abs(dataValue2) > 0.000000001)
                        {
                            return $"{dataValue:#.#E+0}";
                        }
                    }
                    // Non-zero magnitudes above 1e-9 up to 0.0001 also go exponential; zero and
                    // anything at or below 1e-9 use the fixed pattern instead, so 0 shows as "0"
                    // or "0.0".
                    if (Math.Abs(dataValue2) * 10000 <= 1 && Math.Abs(dataValue2) > 0.000000001)
                    {
                        return $"{dataValue:#.#E+0}";
                    }
                    // Values between the two exponential bands use the range-based pattern chosen
                    // above.
                    return dataValue.ToDouble().ToString(precisionString);
                }
                catch (Exception)
                { }
            }

            // A double reaching this point is routed by channel type: long and ulong channels with
            // a unit definition may use long formatting, everything else double formatting with
            // the range-based pattern.
            if (dataValue is double)
            {
                if ((typeof(TType) == typeof(long) || typeof(TType) == typeof(ulong)) && _physicalUnitDefinition != null)
                {
                    // A non-zero separator place from the long knowledge selects long formatting;
                    // zero or a missing knowledge falls back to the double formatter.
                    if ((_longKnowledge?.GetSeparatorPlace(_physicalUnitDefinition) ?? 0u) != 0u)
                    {
                        // The pair's Value flag says whether the double fits a long. If it does
                        // not, nothing is returned here and the value ends at the plain string
                        // fallback, because a double never matches a long TType at the next check.
                        var doubleValue = Calculator.ConvertTo<double, long>((double)dataValue);
                        if (doubleValue.Value) // is long representable
                            return _longKnowledge.ValueToString(doubleValue.Key, _physicalUnitDefinition, true);
                    }
                    else
                        return (_doubleKnowledge as DoubleKnowledge)?.ValueToFormattedString((double)dataValue, _physicalUnitDefinition, true, false, null, precisionString) ?? string.Empty;
                }
                else
                    return (_doubleKnowledge as DoubleKnowledge)?.ValueToFormattedString((double)dataValue, _physicalUnitDefinition, true, false, null, precisionString) ?? string.Empty;
            }

            // Values already of TType use the channel's own knowledge with the same true flag as
            // the double path.
            if (dataValue.GetType() == typeof(TType))
            {
                return _knowledge.ValueToString((TType)(object)dataValue, _physicalUnitDefinition, true);
            }
            return $"{dataValue}";
        }

        /// <summary>
        /// Label formatting for the cursor
        /// </summary>
        /// <param name="dataValue">Data value</param>
        /// <returns>Formatted string</returns>
        public override string FormatCursorLabel(IComparable dataValue)
        {
            // Cursor labels keep the tick thresholds but use a two-to-five-decimal pattern, e.g.
            // 1.5 gives "1.50". Every branch appends UnitOverride when set, otherwise Unit.
            if(typeof(TType) == typeof(float) || typeof(TType) == typeof(double))
            {
                try
                {
                    var dataValue2 = dataValue.ToDouble();

                    if (dataValue2 >= 10000 || dataValue2 <= -10000)
                    {
                        if (Math.Abs(dataValue2) > 0.000000001)
                        {
                            return string.Format($"{dataValue:#.#E+0}") + " " + (UnitOverride ?? Unit);
                        }
                    }
                    if (Math.Abs(dataValue2) * 10000 <= 1 && Math.Abs(dataValue2) > 0.000000001)
                    {
                        return string.Format($"{dataValue:#.#E+0}") + " " + (UnitOverride ?? Unit);
                    }
                    return string.Format($"{dataValue:0.00###}") + " " + (UnitOverride ?? Unit);
                }
                catch (Exception)
                { }
            }

            // Non-floating cursor values pass false as the third knowledge argument, unlike tick
            // labels.
            if (dataValue.GetType() == typeof(TType))
            {
                return _knowledge.ValueToString((TType)(object)dataValue, _physicalUnitDefinition, false) + " " + (UnitOverride ?? Unit);
            }
            // A double on a long channel is truncated by the cast, e.g. 3.7 becomes 3; ulong
            // channels are not matched here and reach the plain fallback.
            if (dataValue is double && typeof(long) == typeof(TType))
            {
                return _knowledge.ValueToString((TType)(object)(long)(double)dataValue, _physicalUnitDefinition, false) + " " + (UnitOverride ?? Unit);
            }

            return $"{dataValue}" + " " + (UnitOverride ?? Unit);
        }
    }
}
