/*
 * Extends the dialog service with a helper that builds a progress dialog view model from a caption
 * and optional message (null becomes empty), awaits showing it and returns it.
 */
using System;
using System.Threading.Tasks;
using Zallevia.DialogService;

namespace Zallevia.ToolSuite.ViewModels
{
    internal static class ThemeHelper
    {
        public static async Task<IProgressDialog> ShowProgressAsync(this IDialogService dialogService, string caption, string message = null)
        {
            var progress = new ProgressDialogViewModel { Caption = caption, Message = message ?? string.Empty };
            await dialogService.ShowProgressDialogAsync(progress);
            return progress;
        }
    }
}
