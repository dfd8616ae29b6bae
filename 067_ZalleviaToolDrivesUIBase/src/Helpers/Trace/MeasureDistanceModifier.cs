/*
 * Chart modifier that draws a translucent box annotation while the user drags with Ctrl held, so
 * distances can be measured. Key events recompute two flags from the live keyboard state: Ctrl
 * without Alt enables measuring, and Ctrl+Shift limits it to the X direction. The surface's
 * preview mouse events keep the last pointer position, converted to data values of the first X
 * axis and the primary Y axis. Mouse down then creates an annotation anchored at that point and
 * raises AnnotationCreatedStarted. Mouse move drags the far corner, and mouse up finalises and
 * releases it.
 */
using Zallevia.Tool.Drives.UIBase.Controls.TraceControls;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Core.Extensions;
using SciChart.Core.Utility.Mouse;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
	public class MeasureDistanceModifier : ChartModifierBase
	{
		public static readonly DependencyProperty IsMeasurementActiveProperty = DependencyProperty.Register(
			"IsMeasurementActive", typeof(bool), typeof(MeasureDistanceModifier), new PropertyMetadata(false));
		public bool IsMeasurementActive
		{
			get => (bool)GetValue(IsMeasurementActiveProperty);
			set => SetValue(IsMeasurementActiveProperty, value);
		}
		public static readonly DependencyProperty IsOnlyXMeasurementActiveProperty = DependencyProperty.Register(
			"IsOnlyXMeasurementActive", typeof(bool), typeof(MeasureDistanceModifier), new PropertyMetadata(false));
		public bool IsOnlyXMeasurementActive
		{
			get => (bool)GetValue(IsOnlyXMeasurementActiveProperty);
			set => SetValue(IsOnlyXMeasurementActiveProperty, value);
		}

		private IMeasureAnnotationViewModel _currentAnnotation;
		private double _lastXValue;
		private double _lastYValue;
		private SciChartSurface _subscribedSurface;
		public event EventHandler<AnnotationEventArgs> AnnotationCreatedStarted;
		public override void OnAttached()
		{
			base.OnAttached();
			// The surface is stored so OnDetached unsubscribes from the same instance it
			// subscribed to. The cast requires ParentSurface to be a SciChartSurface.
			_subscribedSurface = (SciChartSurface)ParentSurface;
			// Preview events run before the modifier's own mouse handlers, so _lastXValue and
			// _lastYValue are already current when OnModifierMouseDown and OnModifierMouseMove
			// read them.
			_subscribedSurface.PreviewMouseDown += OnSurfacePreviewMouse;
			_subscribedSurface.PreviewMouseMove += OnSurfacePreviewMouse;
		}

		public override void OnDetached()
		{
			if (_subscribedSurface != null)
			{
				_subscribedSurface.PreviewMouseDown -= OnSurfacePreviewMouse;
				_subscribedSurface.PreviewMouseMove -= OnSurfacePreviewMouse;
				_subscribedSurface = null;
			}
			base.OnDetached();
		}

		private void OnSurfacePreviewMouse(object s, MouseEventArgs e)
		{
			// While neither flag is set, the stored position is not updated.
			if (IsOnlyXMeasurementActive || IsMeasurementActive)
				UpdateLastPoint(e.GetPosition((SciChartSurface)ParentSurface));
		}

		public override void OnModifierKeyDown(ModifierKeyArgs e)
		{
			// Both flags are re-read on each key down and up. Releasing Shift mid-drag therefore
			// switches a later move to full XY updates.
			IsOnlyXMeasurementActive = CheckIfControlAndShiftIsPressed();
			IsMeasurementActive = CheckIfControlIsPressed();
		}

		public override void OnModifierKeyUp(ModifierKeyArgs e)
		{
			IsOnlyXMeasurementActive = CheckIfControlAndShiftIsPressed();
			IsMeasurementActive = CheckIfControlIsPressed();
		}

		public override void OnModifierMouseDown(ModifierMouseArgs e)
		{
			if (IsEnabled && IsMeasurementActive)//only if we are enabled and measuring
			{
				var xAxis = ParentSurface?.XAxes?.FirstOrDefault();
				var yAxis = ParentSurface?.YAxes?.FirstOrDefault(x => x.IsPrimaryAxis);
				// The null check keeps a single open annotation. A second press during a drag
				// creates nothing but is still marked handled.
				if (xAxis != null && yAxis != null && _currentAnnotation == null)
				{
					if (IsOnlyXMeasurementActive)
					{
						_currentAnnotation = new MeasureXAnnotationViewModel();
						// An X-only box spans the Y visible range as it is at creation and draws
						// only its left and right borders.
						_currentAnnotation.Box = CreateBox(xAxis.Id, yAxis.Id, _lastXValue, _lastXValue, yAxis.VisibleRange.Max.ToDouble(), yAxis.VisibleRange.Min.ToDouble(), new Thickness(1, 0, 1, 0), AnnotationCoordinateMode.Absolute);
					}
					else
					{
						_currentAnnotation = new MeasureXyAnnotationViewModel();
						// An XY box starts with zero size at the pressed point, and X1 and Y2 stay
						// as its anchor.
						_currentAnnotation.Box = CreateBox(xAxis.Id, yAxis.Id, _lastXValue, _lastXValue, _lastYValue, _lastYValue, new Thickness(1), AnnotationCoordinateMode.Absolute);
					}
					// The modifier never adds the annotation to the surface itself; it only hands
					// it to subscribers of this event.
					AnnotationCreatedStarted?.Invoke(this, new AnnotationEventArgs(_currentAnnotation));
				}
				base.OnModifierMouseDown(e);
				// Marking the press handled stops other modifiers from also acting on it.
				e.Handled = true;
			}
		}

		public override void OnModifierMouseUp(ModifierMouseArgs e)
		{
			if (IsEnabled)//only if we are enabled
			{
				// The open annotation is finalised on release, whether or not Ctrl is still held.
				if (_currentAnnotation != null)
				{
					_currentAnnotation.Finialise();
					_currentAnnotation = null;
				}
			}

			base.OnModifierMouseUp(e);
			// Do not e.Handled as we want the other modifier to handle mouse up too
		}

		public override void OnModifierMouseMove(ModifierMouseArgs e)
		{
			if (IsEnabled)//only if we are enabled
			{
				if (IsMeasurementActive)
				{
					// In X-only mode only X2 follows the pointer. Otherwise X2 and Y1 follow it
					// while X1 and Y2 stay fixed.
					if (IsOnlyXMeasurementActive && _currentAnnotation?.Box != null)
					{
						_currentAnnotation.X2 = _lastXValue;
					}
					else if (_currentAnnotation?.Box != null)
					{
						_currentAnnotation.X2 = _lastXValue;
						_currentAnnotation.Y1 = _lastYValue;
					}
					_currentAnnotation?.Invalidate();
				}
			}
			base.OnModifierMouseMove(e);
			// Do not e.Handled as we want the other modifier to handle mouse over too
		}

		private void UpdateLastPoint(Point xy)
		{
			var xAxis = ParentSurface?.XAxes?.FirstOrDefault();
			var yAxis = ParentSurface?.YAxes?.FirstOrDefault(x => x.IsPrimaryAxis);
			if (xAxis == null || yAxis == null) return;
			//translate the xy coordinates to the modifier surface and use the axes to calculate the data value
			var xyTranslated = ((SciChartSurface)ParentSurface).RootGrid.TranslatePoint(xy, ParentSurface.ModifierSurface);
			_lastXValue = xAxis.GetCurrentCoordinateCalculator().GetDataValue(xyTranslated.X);
			_lastYValue = yAxis.GetCurrentCoordinateCalculator().GetDataValue(xyTranslated.Y);
		}

		private BoxAnnotationViewModel CreateBox(string xAxisId, string yAxisId, double x1, double x2, double y1, double y2, Thickness borderThickness, AnnotationCoordinateMode mode)
		{
			var box = new BoxAnnotationViewModel()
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
			box.Background.Opacity = 0.3; //The opacity value will ensure that the other annotations and series will still be visible by overlaying the selected area
			box.BorderBrush.Opacity = 1;
			return box;
		}

		/// <summary>
		/// Ctrl with either Alt key held returns false, so Ctrl+Alt never starts a measurement.
		/// </summary>
		private static bool CheckIfControlIsPressed()
		{
			return (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) &&
				   !Keyboard.IsKeyDown(Key.LeftAlt) && !Keyboard.IsKeyDown(Key.RightAlt);
		}

		/// <summary>
		/// Alt is not excluded here, so Ctrl+Shift+Alt sets the X-only flag while the measuring
		/// flag stays false, and mouse down then does nothing.
		/// </summary>
		private static bool CheckIfControlAndShiftIsPressed()
		{
			return (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl)) &&
				   (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift));
		}
	}
}
