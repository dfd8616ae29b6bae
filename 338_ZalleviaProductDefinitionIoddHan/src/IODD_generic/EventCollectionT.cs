/*
 * Wraps the list of event descriptions. The constructor creates the list empty so events can be
 * added directly, though the setter later accepts null.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
    public class EventCollectionT
    {
        private System.Collections.Generic.List<EventDescT> eventField;
        public EventCollectionT()
        {
            this.eventField = new List<EventDescT>();
        }

        public System.Collections.Generic.List<EventDescT> Event
        {
            get
            {
                return eventField;
            }
            set
            {
                eventField = value;
            }
        }
    }
}
