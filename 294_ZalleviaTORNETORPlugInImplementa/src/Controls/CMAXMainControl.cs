using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    using Zallevia.EditorSDK.Forms;
    /// <summary>
    /// main control of the drive, providing its command control and page help
    /// </summary>
    public class CMAXMainControl : MainControl
    {
        /// <summary>
        /// create command control
        /// </summary>
        /// <returns>new command user control</returns>
        protected override CommandUserControl CreateCommandControl()
        {
            return new CMAXCommandUserControl();
        }

        protected override void ShowMainPageHelp()
        {
            if (this.MainPage != null)
            {
                TabableCMAXMainPage tabControl = this.MainPage as TabableCMAXMainPage;
                if (tabControl != null)
                {
                    UserControl activePage = (UserControl)tabControl.CurrentPage;
                    activePage.ShowHelp();
                }
                else
                {
                    base.ShowMainPageHelp();
                }
            }
        }
    }
}
