/*
 * Overrides the basic settings page's user name and password wrappers. Each one is tied through a
 * RepresentsParameter attribute to a tool value identifier, I28 or I29. Each setter stores the new
 * wrapper and raises PropertyChanged under the property name so that bound views refresh.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EssentialTypes;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.DEBUG
{
    public class CmmtAsBasicSettingsPageViewModel : BasicSettingsPageViewModel
    {
        #region Member

        private ToolValueWrapper _passwordWrapper;
        private ToolValueWrapper _userNameWrapper;

        #endregion Member

        #region Property

        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the same wrapper is
        /// assigned again, because no equality check is made.
        /// </summary>
        [RepresentsParameter("I29", EssentialType.NA)]
        public override ToolValueWrapper PasswordWrapper
        {
            get
            {
                return _passwordWrapper;
            }
            set
            {
                _passwordWrapper = value;
                OnPropertyChanged(nameof(PasswordWrapper));
            }
        }

        /// <summary>
        /// This follows the same pattern as PasswordWrapper but is bound to identifier I28.
        /// </summary>
        [RepresentsParameter("I28", EssentialType.NA)]
        public override ToolValueWrapper UserNameWrapper
        {
            get
            {
                return _userNameWrapper;
            }
            set
            {
                _userNameWrapper = value;
                OnPropertyChanged(nameof(UserNameWrapper));
            }
        }

        #endregion Property
    }
}
