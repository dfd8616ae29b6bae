namespace Zallevia.Tool.Drives.UIBase.SideBarContentEntries.Views
{
    using System.Windows.Controls;
    using Zallevia.Theme;
    using Zallevia.Tool.Drives.Interfaces.UserInterface;
    using Zallevia.Tool.Drives.UIBase.SideBarContentEntries.ViewModels;
    using Zallevia.Tool.Drives.UIBase.Views;

    /// <summary>
    /// Class for content views, extended with the BaseControl and IBaseDialog
    /// </summary>
    /// <seealso cref="Zallevia.Tool.Drives.UIBase.Views.BaseControl" />
    /// <seealso cref="T:Zallevia.Tool.Drives.Interfaces.UserInterface.IBaseDialog" />
    public class SideBarContentBaseView
        : BaseControl, IBaseDialog
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="SideBarContentBaseView" /> class.
        /// </summary>
        public SideBarContentBaseView()
            : base()
        {
            // Application resources are merged in the constructor so that resource lookups in
            // derived views resolve before any content is loaded.
            ApplicationResourceManager.LoadApplicationResources(this);
        }

        /// <summary>
        /// Initialises this instance.
        /// </summary>
        public virtual void Initialise()
        {
            // Initialisation is queued on the view's dispatcher rather than run inline, so the
            // data context is read when the queued call runs; a null dispatcher or a data context
            // of another type makes this a no-op.
            this.Dispatcher?.InvokeAsync(() => (this.DataContext as SideBarContentBaseViewModel)?.InitialiseBase());
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Disposal is queued the same way and returns before the view model has finished
            // cleaning up.
            this.Dispatcher?.InvokeAsync(() => (this.DataContext as SideBarContentBaseViewModel)?.DisposeBase());
        }
    }
}
