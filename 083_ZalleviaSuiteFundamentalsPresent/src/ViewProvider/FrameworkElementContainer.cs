using System;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.SuiteFundamentals.Presentation.ViewModels;
using Zallevia.ToolSuite.Core;

namespace Zallevia.SuiteFundamentals.Presentation.ViewProvider
{
    /// <summary>
    /// Used by the <see cref="SuiteViewProvider"/> to track elements  
    /// </summary>
    public class FrameworkElementContainer
    {
        /// <summary>
        /// Subsequent <see cref="FrameworkElement"/>s, that shall be attached to the parent control <see cref="FrameworkElement"/>, the <see cref="DataContext"/> belongs to
        /// </summary>
        public Func<IAsyncViewModel, SystemInstancesBase, ToolObjects, Task<FrameworkElement>> CreateInstance { set; get; }
        /// <summary>
        /// A requestable object instance - should be unique to the <see cref="FrameworkElement"/>s and the <see cref="IAsyncViewModel"/>s structure
        /// </summary>
        public IAsyncViewModel DataContext { set; get; }

        /// <summary>
        /// Frees the resources for the managed objects to restore them at a later point in time with possibly other methods
        /// </summary>
        public void Destroy()
        {
            // The factory is cleared along with the context, so a caller must set both again
            // before the element can be recreated.
            CreateInstance = null;
            (DataContext as IDisposable)?.Dispose();
            DataContext = null;
        }
    }
}
