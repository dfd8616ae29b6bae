using System;
using System.Threading.Tasks;

namespace Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService
{
    // Declared nowhere in the checkout; written from MultiPageAssistantControlViewModel, which closes the overlay page it is shown in
    // through the dialog service the hosting tool hands in.

    public interface IToolHostDialogService
    {
        Task HideOverlayPageAsync();
    }

    public interface INeedHostDialogService
    {
        Func<IToolHostDialogService> HostDialogService { get; set; }
    }
}
