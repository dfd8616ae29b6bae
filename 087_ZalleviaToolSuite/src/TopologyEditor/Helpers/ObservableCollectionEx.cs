using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Zallevia.ToolSuite.TopologyEditor.Helpers
{
    /// <summary>
    /// An extended version of <see cref="ObservableCollection{T}"/> that creates its own collection view
    /// on request, using the function given to its constructor.
    /// </summary>
    /// <typeparam name="T">the type of the items</typeparam>
    public class ObservableCollectionEx<T> : ObservableCollection<T>, ICollectionViewFactory
    {
        private readonly Func<IList, ICollectionView> _createView;

        /// <summary>
        /// Instantiates a collection.
        /// </summary>
        /// <param name="createView">
        /// the function used to create a collection view upon client request
        /// </param>
        public ObservableCollectionEx(Func<IList, ICollectionView> createView)
        {
            _createView = createView;
        }

        /// <summary>
        /// Implemented explicitly, so the view factory is reachable only through the interface WPF
        /// uses when it requests a default view.
        /// </summary>
        ICollectionView ICollectionViewFactory.CreateView()
        {
            // The view wraps this collection itself, so source changes reach it.
            return _createView(this);
        }
    }
}
