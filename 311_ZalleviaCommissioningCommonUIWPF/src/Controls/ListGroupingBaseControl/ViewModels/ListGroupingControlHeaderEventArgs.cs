/*
 * Event data that carries the header whose row raised the event; the header may be null.
 */
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using System;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels
{
    public class ListGroupingControlHeaderEventArgs : EventArgs
    {
        public ListGroupingControlHeaderEventArgs(IListGroupingControlHeader header)
        {
            Header = header;
        }

        public IListGroupingControlHeader Header { get; }
    }
}
