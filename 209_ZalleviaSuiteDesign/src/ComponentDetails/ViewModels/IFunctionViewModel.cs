using System;
using System.ComponentModel;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels
{
    /// <summary>
    /// Represents the "function" in the <c>IFunctionHost</c>.
    /// A <c>IFunctionViewModel</c> can be anything (e.g. a Monaco Connector's function to browse through intergroup attributes).
    /// In most cases the <c>IFunctionViewModel</c> shows to the user in the UI.
    /// </summary>
    public interface IFunctionViewModel : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Returns the title of the function. The property is bindable.
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Sets if the specific function shall be considered as active or not.
        /// </summary>
        /// <remarks>It's up to the developer what "IsActive" really means. (e.g. :
        /// Normally <c>IsActive</c> sets if a function is in the state to listen to events - like pressing a keyboard key=
        /// or processing user input). The property is bindable.</remarks>
        bool IsActive { get; set; }

        /// <summary>
        /// Returns a boolean if the back navigation is enabled. The property is bindable.
        /// </summary>
        bool IsBackNavigationEnabled { get; }

        /// <summary>
        /// Returns the last visited <c>IFunctionViewModel</c> of the current one. Is used to know where to "go back" if the back button is clicked.
        /// </summary>
        IFunctionViewModel PreviousFunctionViewModel { get; }

        /// <summary>
        /// Returns the <c>CommandButtonSettings</c> of the current function. The result of this property is used to create the <c>HeroButton</c>'s bubble menu.
        /// </summary>
        CommandButtonSettings CommandButtonSettings { get; }

        /// <summary>
        /// <para>States the <c>IFunctionViewModel</c> that it should set it's functional focus to it's dependency object.</para>
        /// </summary>
        void SetFocus();

        /// <summary>
        /// Returns the function to its initial state; what is reset is up to the implementation, as
        /// with IsActive.
        /// </summary>
        void Reset();
    }
}
