/*
 * Wraps a BaseFilterViewModel as event data; the value is fixed at construction, is read-only
 * afterwards and is not checked for null.
 */
using System;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl
{
    public class BaseFilterViewModelEventArgs: EventArgs
    {
        public BaseFilterViewModelEventArgs(BaseFilterViewModel baseFilterViewModel)
        {
            BaseFilterViewModel = baseFilterViewModel;
        }
        
        public BaseFilterViewModel BaseFilterViewModel { get; }
    }
}
