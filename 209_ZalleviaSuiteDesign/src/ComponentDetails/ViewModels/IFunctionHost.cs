namespace Zallevia.Suite.Design.ComponentDetails.ViewModels
{
    /// <summary>
    /// Interface that defines the "host" that shows "IFunctionViewModel" in the Details.
    /// </summary>
    public interface IFunctionHost
    {
        /// <summary>
        /// Sets a <c>IFunctionViewModel</c> to the UI. Additionally, it sets this function as "Current" in the overall hosting container (in most cases HeroButton shows a "back-bubble").
        /// </summary>
        /// <param name="content"><c>IFunctionViewModel</c> to show.</param>
        /// <param name="focus">Flag which indicates if the function shall get the focus. Default value is set to <c>true</c>.</param>
        void SetContent(IFunctionViewModel content, bool focus = true);

        /// <summary>
        /// Returns the currently shown <c>IFunctionViewModel</c>.
        /// </summary>
        IFunctionViewModel CurrentFunctionViewModel { get; }

        /// <summary>
        /// <para>Displays the standards functions by the host.</para>
        /// <para>FunctionHost decides how the standard functions look like (e.g. FunctionHostViewModel shows all enabled <c>CommandButtonSettings</c>). This is needed for IHaveAdditionalCommand.</para>
        /// </summary>
        void GoToInitFunction();


        /// <summary>
        /// Inits the function host's focus after init has ended.
        /// </summary>
        void InitFocusToHeroButton();

        /// <summary>
        /// Moves focus to the back button of the current function, the counterpart of
        /// InitFocusToHeroButton for nested functions.
        /// </summary>
        void FocusToBackButton();


        /// <summary>
        /// Gets the <c>CommandButtonSettings</c> of the entire host.
        /// </summary>
        CommandButtonSettings CommandButtonSettings { get; }
    }
}
