namespace Zallevia.Tool.Drives.UIBase.ViewLazyLoadingWrappers
{
    using Zallevia.Tool.Drives.UIBase.Views;

    /// <summary>A generic wrapper for all generic tool context menu views. This class generates the view and does the assignment of
    /// the data context to the instantiated view.</summary>
    /// <typeparam name="TType">This generic type is used for the type of the tool context menu view which this wrapper class
    /// instantiates.</typeparam>
    /// <seealso cref="BaseToolContextMenuLazyLoadingWrapper" />
    public class GenericToolContextMenuLazyLoadingWrapper<TType>
        : BaseToolContextMenuLazyLoadingWrapper
        where TType :
        BaseToolContextMenu, new()
    {
        /// <summary>Creates a new tool context menu using the specific type passed by <typeparamref name="TType" />.</summary>
        /// <returns>A new tool context menu instance.</returns>
        protected override BaseToolContextMenu CreateNewToolContextMenuInstance() => new TType();

        /// <summary>
        /// Gets the type of the menu entry view which is managed by this wrapper.
        /// </summary>
        /// <value>The type of the instance.</value>
        /// <seealso cref="ILazyLoading.InstanceType" />
        public override System.Type InstanceType => typeof(TType);

        /// <summary>Initialises a new instance of the <see cref="GenericToolContextMenuLazyLoadingWrapper{TType}" /> class.</summary>
        /// <param name="helpPageKey">A reference to resource key from help in the localization file.</param>
        public GenericToolContextMenuLazyLoadingWrapper(string helpPageKey)
            : base(helpPageKey)
        {
        }
    }

    /// <summary>A generic wrapper for all generic tool context menu views. This class generates the view and does the assignment of
    /// the data context to the instantiated view.</summary>
    /// <typeparam name="TType">This generic type is used for the type of the tool context menu view which this wrapper class
    /// instantiates.</typeparam>
    /// <typeparam name="TTypeViewModel">This generic type is used for the type of the view model which is assigned as data context.</typeparam>
    /// <seealso cref="BaseToolContextMenuLazyLoadingWrapper" />
    public class GenericToolContextMenuLazyLoadingWrapper<TType, TTypeViewModel>
        : BaseToolContextMenuLazyLoadingWrapper
        where TType :
        BaseToolContextMenu, new()
        where TTypeViewModel :
        ViewModels.BaseToolContextMenuViewModel, new()
    {
        /// <summary>Creates a new tool context menu using the specific type passed by <typeparamref name="TType" /> and assigns it the
        /// view model instance passed by <typeparamref name="TTypeViewModel" />.</summary>
        /// <returns>A new tool context menu instance.</returns>
        protected override BaseToolContextMenu CreateNewToolContextMenuInstance() => new TType { DataContext = new TTypeViewModel() };

        /// <summary>
        /// Gets the type of the menu entry view which is managed by this wrapper.
        /// </summary>
        /// <value>The type of the instance.</value>
        /// <seealso cref="ILazyLoading.InstanceType" />
        public override System.Type InstanceType => typeof(TType);

        /// <summary>Initialises a new instance of the <see cref="GenericToolContextMenuLazyLoadingWrapper{TType, TTypeViewModel}" /> class.</summary>
        /// <param name="helpPageKey">A reference to resource key from help in the localization file.</param>
        public GenericToolContextMenuLazyLoadingWrapper(string helpPageKey)
            : base(helpPageKey)
        {
        }
    }
}
