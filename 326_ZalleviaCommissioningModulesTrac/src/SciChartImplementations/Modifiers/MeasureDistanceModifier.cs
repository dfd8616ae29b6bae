/*
 * Lets the user drag out a measurement box on a chart while holding Shift, or an X-only band while
 * holding Shift and Alt. Preview mouse handlers on the parent surface keep the last cursor
 * position in data units. Key events refresh the two mode flags from the live keyboard state.
 * Mouse down creates an annotation view model with a box anchored at the last point and raises
 * AnnotationCreatedStarted. Mouse move stretches that box, and mouse up finalises it and clears
 * it, so one box is in progress at a time.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Core;
using SciChart.Core.Extensions;
using SciChart.Core.Utility.Mouse;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.SciChartImplementations.Modifiers
{
    /// <summary>
    /// <see cref="ChartModifierBase"/> for drawing a measurement box from left-click-drag served as <see cref="IMeasureAnnotationViewModel"/>
    /// </summary>
    public class MeasureDistanceModifier : ChartModifierBase
    {
        /// <summary>
        /// Both flags default to false and are rewritten from the keyboard on every modifier key
        /// event.
        /// </summary>
        public static readonly DependencyProperty IsMeasurementActiveProperty = DependencyProperty.Register(nameof(IsMeasurementActive), typeof(bool), typeof(MeasureDistanceModifier), new PropertyMetadata(false));
        public static readonly DependencyProperty IsOnlyXMeasurementActiveProperty = DependencyProperty.Register(nameof(IsOnlyXMeasurementActive), typeof(bool), typeof(MeasureDistanceModifier), new PropertyMetadata(false));

        /// <inheritdoc />
        public bool IsMeasurementActive
        {
            get => (bool)GetValue(IsMeasurementActiveProperty);
            set => SetValue(IsMeasurementActiveProperty, value);
        }

        /// <inheritdoc />
        public bool IsOnlyXMeasurementActive
        {
            get => (bool)GetValue(IsOnlyXMeasurementActiveProperty);
            set => SetValue(IsOnlyXMeasurementActiveProperty, value);
        }

        /// <inheritdoc/>
        public event EventHandler<AnnotationEventArgs> AnnotationCreatedStarted;

        /// <summary>
        /// Non-null only between a mouse down that created a box and the mouse up that finalises
        /// it. While set, it stops a second box from starting.
        /// </summary>
        private IMeasureAnnotationViewModel _currentAnnotation;
        /// <summary>
        /// Cursor position in data units on the first X axis and the primary Y axis. It is updated
        /// only while a measurement mode is active.
        /// </summary>
        private double _lastXValue;
        private double _lastYValue;


        /// <inheritdoc />
        public override void OnAttached()
        {
            base.OnAttached();

            // Catch mouse down events
            ParentSurface.PreviewMouseDown += OnParentSurfacePreviewMouse;

            // Catch mouse moved events
            ParentSurface.PreviewMouseMove += OnParentSurfacePreviewMouse;
        }

        /// <inheritdoc />
        public override void OnDetached()
        {
            // ParentSurface may already be null at detach, so unsubscribing is guarded. The same
            // handler was attached to both events.
            if (ParentSurface != null)
            {
                ParentSurface.PreviewMouseDown -= OnParentSurfacePreviewMouse;
                ParentSurface.PreviewMouseMove -= OnParentSurfacePreviewMouse;
            }

            base.OnDetached();
        }

        private void OnParentSurfacePreviewMouse(object sender, MouseEventArgs e)
        {
            if (IsOnlyXMeasurementActive || IsMeasurementActive)
            {
                // Mouse positions are relative to ParentSurface and are translated before they
                // become data values.
                UpdateLastPoint(e.GetPosition(ParentSurface));
            }
        }

        /// <inheritdoc />
        public override void OnModifierKeyDown(ModifierKeyArgs e)
        {
            // Shift and Alt together set both flags, because the Shift check ignores Alt; Shift
            // alone sets only IsMeasurementActive. The mouse handlers require IsMeasurementActive,
            // so X-only mode needs both flags true. Ctrl or Space clears both.
            IsOnlyXMeasurementActive = CheckIfShiftAndAltIsPressed();
            IsMeasurementActive = CheckIfShiftIsPressed();
        }

        /// <inheritdoc />
        public override void OnModifierKeyUp(ModifierKeyArgs e)
        {
            IsOnlyXMeasurementActive = CheckIfShiftAndAltIsPressed();
            IsMeasurementActive = CheckIfShiftIsPressed();
        }

        /// <inheritdoc />
        public override void OnModifierMouseDown(ModifierMouseArgs e)
        {
            if (IsEnabled && IsMeasurementActive)
            {
                // Axes are used through their DataContext as IAxisViewModel. If either cast fails,
                // no box is created, but the event is still marked handled.
                var xAxis = this.ParentSurface?.XAxes?.FirstOrDefault()?.DataContext as IAxisViewModel;
                if (xAxis != null)
                {
                    var yAxis = this.ParentSurface?.YAxes?.FirstOrDefault(x => x.IsPrimaryAxis)?.DataContext as IAxisViewModel;
                    if (yAxis != null && _currentAnnotation == null)
                    {
                        if (IsOnlyXMeasurementActive)
                        {
                            this._currentAnnotation = new MeasureXAnnotationViewModel(xAxis);
                            // The X-only band starts with zero width at the cursor X. It spans the
                            // Y axis's whole visible range from Max to Min, with borders only on
                            // its left and right sides.
                            this._currentAnnotation.Box = this.CreateBox(xAxis.Id, yAxis.Id, this._lastXValue, this._lastXValue, yAxis.VisibleRange.Max.ToDouble(), yAxis.VisibleRange.Min.ToDouble(), new Thickness(1, 0, 1, 0), AnnotationCoordinateMode.Absolute);
                        }
                        else
                        {
                            this._currentAnnotation = new MeasureXyAnnotationViewModel(xAxis, yAxis);
                            // The full box starts as a zero-size rectangle at the cursor and grows
                            // as the mouse moves.
                            this._currentAnnotation.Box = this.CreateBox(xAxis.Id, yAxis.Id, this._lastXValue, this._lastXValue, this._lastYValue, this._lastYValue, new Thickness(1), AnnotationCoordinateMode.Absolute);
                        }
                        this.AnnotationCreatedStarted?.Invoke(this, new AnnotationEventArgs(this._currentAnnotation));
                    }
                }

                base.OnModifierMouseDown(e);
                // Set whenever measurement is active, even when no box was created, so the click
                // is consumed.
                e.Handled = true;
            }
        }

        /// <inheritdoc />
        public override void OnModifierMouseUp(ModifierMouseArgs e)
        {
            if (IsEnabled && IsMeasurementActive && this._currentAnnotation != null)
            {
                // Clearing the reference after Finialise lets the next mouse down start a new box.
                this._currentAnnotation.Finialise();
                this._currentAnnotation = null;
            }
            
            base.OnModifierMouseUp(e);
        }

        /// <inheritdoc />
        public override void OnModifierMouseMove(ModifierMouseArgs e)
        {
            if (IsEnabled && IsMeasurementActive)
            {
                if (IsOnlyXMeasurementActive)
                {
                    if (this._currentAnnotation?.Box != null)
                    {
                        // X1 stays at the drag start. Only X2 follows the cursor, so the band
                        // keeps its full visible height.
                        this._currentAnnotation.X2 = this._lastXValue;
                    }
                }
                else
                {
                    if (this._currentAnnotation?.Box != null)
                    {
                        this._currentAnnotation.X2 = this._lastXValue;
                        // Y2 stays at the start point while Y1 follows the cursor, so the box
                        // spans from the anchor to the current position.
                        this._currentAnnotation.Y1 = this._lastYValue;
                    }
                }

                // The null-conditional call lets a move without a box in progress do nothing here.
                this._currentAnnotation?.Invalidate();
            }

            base.OnModifierMouseMove(e);
        }

        private void UpdateLastPoint(Point xy)
        {
            var xAxis = this.ParentSurface?.XAxes?.FirstOrDefault();
            var yAxis = this.ParentSurface?.YAxes?.FirstOrDefault(x => x.IsPrimaryAxis);

            if (xAxis == null || yAxis == null)
            {
                return;
            }

            // The position is moved from RootGrid coordinates into ModifierSurface coordinates,
            // which the axis coordinate calculators convert to data values.
            var pointXy = this.ParentSurface.RootGrid.TranslatePoint(xy, this.ParentSurface.ModifierSurface);
            this._lastXValue = xAxis.GetCurrentCoordinateCalculator().GetDataValue(pointXy.X);
            this._lastYValue = yAxis.GetCurrentCoordinateCalculator().GetDataValue(pointXy.Y);
        }

        /// <summary>
        /// Builds a box drawn above the chart, with a dim gray fill and a black border. It is bound
        /// to the given axis ids, so its coordinates are data values.
        /// </summary>
        private BoxAnnotationViewModel CreateBox(string xAxisId,  string yAxisId, double x1, double x2, double y1, double y2, Thickness borderThickness, AnnotationCoordinateMode mode)
        {
            BoxAnnotationViewModel currentAnnotation = new BoxAnnotationViewModel()
            {
                AnnotationCanvas = AnnotationCanvas.AboveChart,
                Background = new SolidColorBrush(Colors.DimGray),
                BorderBrush = new SolidColorBrush(Colors.Black),
                BorderThickness = borderThickness,
                CoordinateMode = mode,
                XAxisId = xAxisId,
                YAxisId = yAxisId,
                X1 = x1,
                X2 = x2,
                Y1 = y1,
                Y2 = y2
            };
            // Opacity is set on the new brushes after construction, so the fill is 30% opaque
            // while the border stays fully opaque.
            currentAnnotation.Background.Opacity = 0.3;
            currentAnnotation.BorderBrush.Opacity = 1;
            return currentAnnotation;
        }

		/// <summary>
		/// True for Shift only when neither Ctrl nor Space is also held.
		/// </summary>
		private static bool CheckIfShiftIsPressed()
		{
			if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
			{
				if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl) || Keyboard.IsKeyDown(Key.Space))
					return false;

				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when Shift and Alt are both held without Ctrl or Space.
		/// </summary>
		private static bool CheckIfShiftAndAltIsPressed()
		{
			if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
			{
				if (Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt))
				{
					if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl) || Keyboard.IsKeyDown(Key.Space))
						return false;

					return true;
				}
			}

			return false;
		}
	}
}
