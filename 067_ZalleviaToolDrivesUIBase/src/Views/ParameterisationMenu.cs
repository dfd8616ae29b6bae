namespace Zallevia.Tool.Drives.UIBase.Views
{
    /// <summary>
    /// Menu for the parameterisation page
    /// </summary>
    public class ParameterisationMenu : BaseMenu
    {
        /// <summary>
        /// Page associated with this menu
        /// </summary>
        public ParameterisationPage Page { get; }

        /// <summary>
        /// C'tor
        /// </summary>
        public ParameterisationMenu()
        {
        }
    }
}
