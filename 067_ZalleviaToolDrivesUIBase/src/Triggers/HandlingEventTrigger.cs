using System.Windows;
using System.Windows.Interactivity;

namespace Zallevia.Tool.Drives.UIBase.Triggers
{
    /// <summary>
    /// Class for event trigger for indicating if the event got handled
    /// </summary>
    /// <seealso cref="T:System.Windows.Interactivity.EventTrigger" />
    public class HandlingEventTrigger : System.Windows.Interactivity.EventTrigger
    {
        /// <summary>
        /// Called when the trigger is activated.
        /// </summary>
        /// <param name="eventArgs">The arguments.</param>
        protected override void OnEvent(System.EventArgs eventArgs)
        {
            // Marking a routed event handled before the actions run stops it bubbling further up
            // the visual tree; events that are not routed pass through unchanged.
            if (eventArgs as RoutedEventArgs != null)
            {
                ((RoutedEventArgs)eventArgs).Handled = true;
            }
            // The base call runs the attached actions, so they still fire after the event was
            // marked handled.
            base.OnEvent(eventArgs);
        }
    }
}
