/*
 * Code-behind for the designer view that hosts a TopologyDesignerCanvas somewhere in its visual
 * tree. The view registers itself with the mediator of whichever TopologyDesignerViewModel is its
 * DataContext, so a ReFocusMessage gives it keyboard focus again. Key events, keyboard-focus
 * events and mouse presses on the margin go to the first canvas found by a depth-first search of
 * its children.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Environment;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Environment;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;

namespace Zallevia.ToolSuite.TopologyEditor.Views
{
    public partial class TopologyDesigner
    {
        /// <summary>
        /// Taken from the current view model and replaced whenever DataContext changes, so message
        /// registration follows the view model.
        /// </summary>
        private IMediator _mediator;

        public TopologyDesigner()
        {
            InitializeComponent();
            FocusVisualStyle = null;
            Focus();
            // Unregistering from the old mediator before registering with the new one keeps a
            // replaced view model from still sending messages to this view.
            DataContextChanged += (_, args) =>
                                  {
                                      if (args.OldValue is TopologyDesignerViewModel oldModel)
                                      {
                                          _mediator.Unregister(this);
                                          _mediator = null;
                                      }

                                      if (args.NewValue is TopologyDesignerViewModel newModel)
                                      {
                                          _mediator = newModel.Mediator;
                                          _mediator.Register(this);
                                      }
                                  };
        }

        /// <summary>
        /// Depth-first search: each child is checked and its subtree searched before the next
        /// sibling, returning the first canvas found or null. The search runs anew on every call,
        /// including each key event.
        /// </summary>
        private TopologyDesignerCanvas GetChildCanvas(DependencyObject d)
        {
            int count = VisualTreeHelper.GetChildrenCount(d);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(d, i);
                if (child is TopologyDesignerCanvas)
                {
                    return (TopologyDesignerCanvas)child;
                }
                else
                {
                    TopologyDesignerCanvas childCanvas = GetChildCanvas(child);
                    if (childCanvas != null)
                    {
                        return childCanvas;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Called through the mediator for ReFocusMessage; it gives keyboard focus back to this
        /// view whatever the argument is.
        /// </summary>
        [MediatorMessageSink("ReFocusMessage")]
        private void ReFocus(bool dummy)
        {
            Focus();
        }

        /// <summary>
        /// Workaround as the margin around the ItemsControl is covered by a scroll bar.
        /// Since working with top level grids and placing logic there leads to flickering due
        ///
        /// https://social.msdn.microsoft.com/forums/vstudio/en-US/aebeed2e-825f-4408-81cb-bb3aa5c6a696/itemscontrol-resizing-causing-flickering?forum=wpf
        /// ,
        /// this workaround was chosen instead..
        /// Because we are using a dynamic layouting we cannot work with grids in the implementation,
        /// although it would fit better here.
        /// </summary>
        private void OnMarginMouseDown(object sender, MouseButtonEventArgs e)
        {
            var childCanvas = GetChildCanvas(this);
            if (childCanvas == null)
            {
                return;
            }

            // A new event with the canvas as Source is sent, so the canvas handles the press as if
            // it came from itself. When no canvas is found, the press is ignored.
            var newArgs = new MouseButtonEventArgs(e.MouseDevice, e.Timestamp, e.ChangedButton)
                          {
                              RoutedEvent = e.RoutedEvent,
                              Source      = childCanvas,
                          };

            childCanvas.SendMouseDown(newArgs);
        }

        private void ConnectionCanvas_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marked handled so presses on the connection canvas do not bubble up to handlers
            // above it.
            e.Handled = true;
        }

        private void TopologyDesigner_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Key and focus events are forwarded to the canvas when one exists and dropped
            // otherwise.
            GetChildCanvas(this)?.OnKeyDown(sender, e);
            }

        private void TopologyDesigner_OnKeyUp(object sender, KeyEventArgs e)
        {
            GetChildCanvas(this)?.OnKeyUp(sender, e);
            }

        private void TopologyDesigner_OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            GetChildCanvas(this)?.OnGotKeyboardFocus(sender, e);
        }
    }
}
