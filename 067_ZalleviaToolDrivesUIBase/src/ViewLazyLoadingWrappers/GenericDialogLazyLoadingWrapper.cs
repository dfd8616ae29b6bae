namespace Zallevia.Tool.Drives.UIBase.ViewLazyLoadingWrappers
{
    using System;
    using Zallevia.Tool.Drives.UIBase.Dialogs.ViewModels;
    using Zallevia.Tool.Drives.UIBase.Dialogs.Views;

    /// <summary>
    /// Wrapper class to use lazy loading for generic dialogs. Used for dialogs without a custom view model.
    /// </summary>
    /// <typeparam name="TType">The type of the dialog which should be lazy loaded.</typeparam>
    public class GenericDialogLazyLoadingWrapper<TType> : BaseDialogLazyLoadingWrapper
        where TType : BaseDialog, new()
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GenericDialogLazyLoadingWrapper{TType}"/> class.
        /// </summary>
        /// <param name="helpPageKey">The key to the online help page</param>
        public GenericDialogLazyLoadingWrapper(string helpPageKey)
        {
            // The key is stored as given; a null or empty key is not checked here.
            this.HelpPageKey = helpPageKey;
        }

        /// <summary>
        /// Gets the type of the lazy loaded class
        /// </summary>
        public override Type InstanceType
        {
            get
            {
                // The type comes from the generic argument, so it is known without creating the
                // dialog and the window stays unbuilt until it is needed.
                return typeof(TType);
            }
        }

        /// <summary>
        /// Gets the help page key for accessing the online help page.
        /// </summary>
        public override string HelpPageKey { get; }

        /// <inheritdoc />
        protected override BaseDialog CreateNewDialogInstance()
        {
            // Each call builds a new dialog, so no instance is shared between calls; the new()
            // constraint makes this possible without reflection.
            return new TType();
        }
    }

    /// <summary>
    /// Wrapper class to use lazy loading for generic dialogs.
    /// </summary>
    /// <typeparam name="TType">The type of the dialog which should be lazy loaded.</typeparam>
    /// <typeparam name="TTypeViewModel">The type of the view model restored from a previous session.</typeparam>
    public class GenericDialogLazyLoadingWrapper<TType, TTypeViewModel> : BaseDialogLazyLoadingWrapper
        where TType : BaseDialog, new()
        where TTypeViewModel : BaseDialogViewModel, new()
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GenericDialogLazyLoadingWrapper{TType, TTypeViewModel}"/> class.
        /// </summary>
        /// <param name="helpPageKey">The key to the online help page</param>
        public GenericDialogLazyLoadingWrapper(string helpPageKey)
        {
            this.HelpPageKey = helpPageKey;
        }

        /// <summary>
        /// Gets the type of the lazy loaded class
        /// </summary>
        public override Type InstanceType
        {
            get
            {
                return typeof(TType);
            }
        }

        /// <summary>
        /// Gets the help page key for accessing the online help page.
        /// </summary>
        public override string HelpPageKey { get; }

        /// <inheritdoc />
        protected override BaseDialog CreateNewDialogInstance()
        {
            // The view model is attached before the dialog is returned, so callers never see a
            // dialog without its data context.
            var dialog = new TType();
            // A fresh view model is created for every dialog, so state from one dialog never
            // carries over to the next.
            dialog.DataContext = new TTypeViewModel();
            return dialog;
        }
    }
}
