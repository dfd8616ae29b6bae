using System;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls
{
    // The controls deriving from it (ListGroupingBaseControl, BaseFilterControl) react to a changed data context and
    // release their handlers on dispose.

    public abstract class BaseControl : UserControl, IDisposable
    {
        private bool _disposed;

        protected BaseControl()
        {
            DataContextChanged += (sender, e) => OnDataContextChanged(e.OldValue, e.NewValue);
        }

        protected virtual void OnDataContextChanged(object oldDataContext, object newDataContext)
        {
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            DisposeManaged();
            GC.SuppressFinalize(this);
        }

        protected virtual void DisposeManaged()
        {
        }
    }
}
