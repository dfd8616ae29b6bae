/*
 * Extends the SciChart cursor so that its Y-axis label is stripped from every non-primary Y axis
 * and, when HideHorizontalLine is set, from the primary axis together with the horizontal
 * crosshair line. TryToRemoveRedundantParts runs after every mouse move and every parent render,
 * so the parts are removed again after each base pass. A removed horizontal line is kept in a
 * field and put back once HideHorizontalLine is cleared. The modifier starts disabled, and
 * IsActivated is copied into IsEnabled on every change.
 */
using System.Linq;
using System.Windows;
using System.Windows.Shapes;
using System.Collections.Generic;

using SciChart.Charting;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Utility;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core.Utility.Mouse;
using SciChart.Data.Model;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.Modifiers
{
    public class ZalleviaCursorModifier : CursorModifier
    {
        /// <summary>
        /// When true, the horizontal crosshair line and the primary axis label are removed as well.
        /// </summary>
        public static readonly DependencyProperty HideHorizontalLineProperty = DependencyProperty.Register(
            nameof(HideHorizontalLine),
            typeof(bool),
            typeof(ZalleviaCursorModifier),
            new PropertyMetadata(false));

        /// <summary>
        /// The change callback mirrors this value into IsEnabled, so bindings switch the cursor
        /// through IsActivated.
        /// </summary>
        public static readonly DependencyProperty IsActivatedProperty = DependencyProperty.Register(
            nameof(IsActivated),
            typeof(bool),
            typeof(ZalleviaCursorModifier),
            new PropertyMetadata(false, OnIsEnabledChanged));

        /// <summary>
        /// Last horizontal line taken off ModifierSurface; it is re-added only when no line with X1
        /// of 0 is present and the stored line is not already a child.
        /// </summary>
        private Line _crosshairsHorizLineBackup;

        public ZalleviaCursorModifier()
        {
            IsEnabled = false;
        }

        public bool HideHorizontalLine
        {
            get => (bool)GetValue(HideHorizontalLineProperty);
            set => SetValue(HideHorizontalLineProperty, value);
        }

        public bool IsActivated
        {
            get => (bool)GetValue(IsActivatedProperty);
            set => SetValue(IsActivatedProperty, value);
        }

        /// <summary>
        /// For events that are not master, the Y coordinate is set to 0 so that only the X position
        /// moves the cursor. The rebuilt args pass true as the isMaster argument and keep Handled.
        /// </summary>
        public override void OnModifierMouseMove(ModifierMouseArgs e)
        {
            if (e == null) base.OnModifierMouseMove(null);
            else
            {
                var modifierMouseArgs = new ModifierMouseArgs(e.IsMaster ? e.MousePoint : new Point(e.MousePoint.X, 0),
                                                              e.MouseButtons,
                                                              e.Modifier,
                                                              e.Delta,
                                                              true,
                                                              e.Source) { Handled = e.Handled };
                base.OnModifierMouseMove(modifierMouseArgs);
            }
            // Runs even when e is null, after the base call.
            TryToRemoveRedundantParts();
        }

        public override void OnParentSurfaceRendered(SciChartRenderedMessage e)
        {
            base.OnParentSurfaceRendered(e);
            TryToRemoveRedundantParts();
        }

        /// <summary>
        /// Label removal happens before the IsEnabled check, so labels are stripped from the axis
        /// canvases even while the cursor is disabled.
        /// </summary>
        private void TryToRemoveRedundantParts()
        {
            var mapping = GetCursorYAxisLabels();

            if (mapping is not null)
            {
                foreach (var item in mapping)
                {
                    if (item.Key.ModifierAxisCanvas.Children.Contains(item.Value))
                    {
                        item.Key.ModifierAxisCanvas.Children.Remove(item.Value);
                    }
                }
            }

            // Everything past this point touches the crosshair line, which is only handled while
            // enabled.
            if (!IsEnabled)
            {
                return;
            }

            if (ModifierSurface?.Children != null)
            {
                var horizCursorLine = GetHorizontalCursorLine();
                // Hiding stores the line before removing it, so a later pass with
                // HideHorizontalLine false can restore it.
                if (HideHorizontalLine)
                {
                    if (ModifierSurface.Children.Contains(horizCursorLine))
                    {
                        _crosshairsHorizLineBackup = horizCursorLine;
                        ModifierSurface.Children.Remove(horizCursorLine);
                    }
                }
                else if (
                    _crosshairsHorizLineBackup != null
                    && horizCursorLine == null
                    && !ModifierSurface.Children.Contains(_crosshairsHorizLineBackup))
                {
                    // Restores the stored line once hiding is switched off and the surface has no
                    // line starting at X of 0.
                    ModifierSurface.Children.Add(_crosshairsHorizLineBackup);
                }
            }
        }

        /// <summary>
        /// Returns null when there is no parent surface or it has no Y axes. Otherwise it maps each
        /// non-primary axis to the first TemplatableControl on its ModifierAxisCanvas, skipping
        /// axes that have none.
        /// </summary>
        private Dictionary<IAxis, TemplatableControl> GetCursorYAxisLabels()
        {
            Dictionary<IAxis, TemplatableControl> result = null;

            var yAxes = ParentSurface?.YAxes?.Where( x => !x.IsPrimaryAxis ).ToList();
            if ( yAxes != null )
            {
                result = [];
                foreach ( var axis in yAxes )
                {
                    var targetElement = axis?.ModifierAxisCanvas?.Children?
                                            .OfType<TemplatableControl>()
                                            .FirstOrDefault();
                    if ( targetElement is not null )
                        result.Add( axis, targetElement );
                }

                // The primary axis joins the map only in hide mode, so its cursor label stays
                // visible otherwise.
                if ( HideHorizontalLine )
                {
                    var primaryAxis = ParentSurface?.YAxes?.FirstOrDefault( x => x.IsPrimaryAxis );
                    if ( primaryAxis != null )
                    {
                        var primaryAxisLabel = primaryAxis?.ModifierAxisCanvas?.Children?
                                                      .OfType<TemplatableControl>()
                                                      .FirstOrDefault();

                        result.Add( primaryAxis, primaryAxisLabel );
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The horizontal crosshair is picked out as the first Line on ModifierSurface whose X1 is
        /// exactly 0; returns null when there is none.
        /// </summary>
        private Line GetHorizontalCursorLine()
        {
            return ModifierSurface?.Children?.OfType<Line>().FirstOrDefault(line => line.X1.CompareTo(0) == 0);
        }

        /// <summary>
        /// Registered for IsActivatedProperty; copies the new value into IsEnabled.
        /// </summary>
        private static void OnIsEnabledChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is ZalleviaCursorModifier modifier)
            {
                modifier.IsEnabled = (bool)e.NewValue;
            }
        }
    }
}
