using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;

namespace Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl
{
    // ListGroupingBaseControl tells a data context implementing it about the header rows it creates and drops.

    public interface IRegisterHeaders
    {
        void RegisterHeader(IsHeaderMarker header);

        void DeregisterHeader(IsHeaderMarker header);
    }
}
