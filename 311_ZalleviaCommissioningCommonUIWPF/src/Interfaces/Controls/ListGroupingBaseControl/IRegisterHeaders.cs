using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;

namespace Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl
{
    // Declared nowhere in the checkout; written from ListGroupingBaseControl, which tells a data context implementing it about the
    // header rows it creates and drops.

    public interface IRegisterHeaders
    {
        void RegisterHeader(IsHeaderMarker header);

        void DeregisterHeader(IsHeaderMarker header);
    }
}
