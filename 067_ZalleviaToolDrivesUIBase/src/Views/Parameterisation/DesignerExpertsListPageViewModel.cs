using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Provides a customized add new experts list page view model for display in DesignerShell
    /// </summary>
    internal class DesignerExpertsListPageViewModel : ExpertsListViewModel
    {
        #region Username and password

        /// <summary>
        /// Gets the username parameter internal address.
        /// </summary>
        /// <value>
        /// Internal parameter address of `Config user account`.`Name`
        /// </value>
        public override InternalParameterAddress UsernameParameterAddress =>
            new InternalParameterAddress("0x1B52", 0x03, "Name", "Engineering preview.Config user account.Name");

        /// <summary>
        /// Gets the password parameter internal address.
        /// </summary>
        /// <value>
        /// Internal parameter address of `Config user account`.`Password`
        /// </value>
        public override InternalParameterAddress PasswordParameterAddress =>
            new InternalParameterAddress("0x1B52", 0x04, "Password", "Engineering preview.Config user account.Password");

        #endregion
    }
}
