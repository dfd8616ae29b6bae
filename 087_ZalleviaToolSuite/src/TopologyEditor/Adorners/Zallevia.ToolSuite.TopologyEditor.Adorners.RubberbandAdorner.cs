/*
 * Draws a dashed selection rectangle over the topology designer canvas and reselects items live
 * while the left button is held. The start point comes from the constructor. Each move records the
 * end point, finds the item containers lying wholly inside the rectangle, passes the added and
 * removed items to SelectionManager, and redraws. Releasing the button removes the adorner from
 * the canvas's adorner layer and sends "FocusMainDiagram" through the mediator. SendMouseMove lets
 * the owner forward a move event into the same logic before the adorner holds the mouse capture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.TopologyEditor.Extensions;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.TopologyEditor.Views;

namespace Zallevia.ToolSuite.TopologyEditor.Adorners
{
	public class RubberbandAdorner : Adorner
	{
		private readonly Pen _rubberbandPen;

		private readonly TopologyDesignerCanvas _topologyDesignerCanvas;

		private readonly IMediator _mediator;

		private Point? _startPoint;

		private Point? _endPoint;

		public RubberbandAdorner(TopologyDesignerCanvas topologyDesignerCanvas, IMediator mediator, Point? dragStartPoint)
			: base(topologyDesignerCanvas)
		{
			_mediator = mediator;
			_topologyDesignerCanvas = topologyDesignerCanvas;
			_startPoint = dragStartPoint;
			_rubberbandPen = new Pen(Brushes.LightSlateGray, 1.0);
			// The pen is 1.0 thick, so the single dash value 2.0 gives 2-unit dashes and 2-unit
			// gaps; the 1.0 offset shifts where the pattern starts.
			_rubberbandPen.DashStyle = new DashStyle(new double[1] { 2.0 }, 1.0);
		}

		public void SendMouseMove(MouseEventArgs e)
		{
			OnMouseMove(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (e.LeftButton == MouseButtonState.Pressed)
			{
				if (!IsMouseCaptured)
				{
					// Capturing keeps move and up events coming to the adorner even when the
					// pointer leaves it, so the rectangle follows the drag anywhere.
					CaptureMouse();
				}
				_endPoint = e.GetPosition(_topologyDesignerCanvas);
				UpdateSelection();
				InvalidateVisual();
			}
			else if (IsMouseCaptured)
			{
				// A move with the button already released only drops the capture and leaves the
				// rectangle and the selection unchanged.
				ReleaseMouseCapture();
			}
			e.Handled = true;
		}

		protected override void OnMouseUp(MouseButtonEventArgs e)
		{
			if (IsMouseCaptured)
			{
				ReleaseMouseCapture();
			}
			// Removing itself from the layer ends this rubberband, so the next drag needs a new
			// adorner; the null-conditional covers a canvas with no adorner layer.
			AdornerLayer.GetAdornerLayer(_topologyDesignerCanvas)?.Remove(this);
			_mediator?.NotifyColleagues("FocusMainDiagram", true);
			e.Handled = true;
		}

		protected override void OnRender(DrawingContext dc)
		{
			base.OnRender(dc);
			// The transparent fill over the full render size makes the whole adorner hit-testable,
			// so it receives mouse events and not only on the dashed outline.
			dc.DrawRectangle(Brushes.Transparent, null, new Rect(RenderSize));
			if (_startPoint.HasValue && _endPoint.HasValue)
			{
				// Rect built from two points encloses both, so dragging up or left from the start
				// still gives a rectangle with positive width and height.
				dc.DrawRectangle(Brushes.Transparent, _rubberbandPen, new Rect(_startPoint.Value, _endPoint.Value));
			}
		}

		/// <summary>
		/// Walks up the visual tree until a parent's runtime type equals parentType exactly, so a
		/// subclass of the requested type is passed over.
		/// </summary>
		private T GetParent<T>(Type parentType, DependencyObject dependencyObject) where T : DependencyObject
		{
			DependencyObject parent = VisualTreeHelper.GetParent(dependencyObject);
			if (parent.GetType() == parentType)
			{
				return (T)parent;
			}
			return GetParent<T>(parentType, parent);
		}

		private void UpdateSelection()
		{
			if (_topologyDesignerCanvas.DataContext is TopologyDesignerViewModel topologyDesignerViewModel && _startPoint.HasValue && _endPoint.HasValue)
			{
				Rect rect = new Rect(_startPoint.Value, _endPoint.Value);
				ItemsControl parent = GetParent<ItemsControl>(typeof(ItemsControl), _topologyDesignerCanvas);
				List<SelectableTopologyItemViewModelBase> selectedItems = new List<SelectableTopologyItemViewModelBase>();
				List<SelectableTopologyItemViewModelBase> deselectedItems = new List<SelectableTopologyItemViewModelBase>();
				foreach (SelectableTopologyItemViewModelBase item in topologyDesignerViewModel.Items)
				{
					if (item == null)
					{
						continue;
					}
					DependencyObject child = parent.ItemContainerGenerator.ContainerFromItem(item);
					// Connections are measured by the bounds of their drawn descendants; other
					// items use their render size from their own origin, both in container
					// coordinates before the transform below.
					Rect descendantBounds = ((item is TopologyConnectionViewModelBase) ? VisualTreeHelper.GetDescendantBounds((Visual)child) : new Rect(((UIElement)child).RenderSize));
					Rect rect2 = ((Visual)child).TransformToAncestor(_topologyDesignerCanvas).TransformBounds(descendantBounds);
					// Selection needs full containment: an item only partly inside the rectangle
					// does not count as hit.
					if (rect.Contains(rect2))
					{
						// Only items not yet selected are reported as selected, so repeated moves
						// do not resend items already in the selection.
						if (!item.IsSelected)
						{
							selectedItems.Add(item);
						}
					}
					else if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl) && item.IsSelected)
					{
						// Holding either Ctrl key keeps items outside the rectangle selected, so
						// the rubberband adds to the existing selection and does not replace it.
						deselectedItems.Add(item);
					}
				}
				// Both lists go in one call with this adorner as sender, so each mouse move
				// applies at most one selection change.
				SelectionManager.Instance.UpdateSelection(this, selectedItems, deselectedItems);
			}
		}
	}
}
