using System.Windows.Controls;
using Zallevia.Tool.Drives.Interfaces.UserInterface;

namespace Zallevia.Tool.Drives.UIBase.Views
{
    /// <summary>
    /// Base menu class for usual tools
    /// </summary>
    public class BaseMenu : UserControl, IBaseMenu
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BaseMenu()
        {
        }
    }
}
