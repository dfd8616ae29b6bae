/*
 * Extends a backstage view model with events fired around opening and closing a project, and an
 * asynchronous close procedure that yields a boolean result.
 */
using System;
using System.Threading.Tasks;
using Zallevia.CustomWindow.BackstageViewModels;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    public interface IProjectBackstageViewModel : IBackstageViewModel
    {
        event Action OnClosing;
        event Action OnClosed;
        event Action OnOpened;
        event Action OnOpening;
        Task<bool> CloseProjectProcedure();
    }
}
