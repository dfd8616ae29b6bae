using System;

namespace Zallevia.Tool.Drives.UIBase.Attributes
{
    /// <summary>
    /// Every Page of a UI-Plugin and every Popup, which is able to open two pages (e.g. Graphical Editor - select a signal dialog) needs an attribute
    /// of this type, so the <see cref="IPageInformation"/> can work.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PageViewModelTypeAttribute : Attribute
    {
        private readonly Type _viewModelType;

        /// <summary>
        /// Constructur of attribute
        /// </summary>
        /// <param name="viewModelType">Type of the ViewModel assigned to the Page. Will be used to find the <see cref="IUiPage">Page</see>.</param>
        public PageViewModelTypeAttribute(Type viewModelType)
        {
            // The type is stored unchecked, so null is accepted here. It is the key used to find
            // the page for a view model, so each page needs its own view model type.
            _viewModelType = viewModelType;
        }
        /// <summary>
        /// Type of the ViewModel assigned to the Page. Will be used to find the <see cref="IUiPage">Page</see>.
        /// </summary>
        public Type ViewModelType => _viewModelType;
    }
}
