using System.CodeDom;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Options;

namespace Zallevia.CoDeSys.Management
{
    [TypeGuid("{299ECC70-621B-44fd-818D-80347AF738A0}")]
    public class FontOptionEditor : IOptionEditor
    {

        //This method will create the user control, which is designed for the option.
        public Control CreateControl()
        {
            return new FontOptionControl();
        }

        //This method will called after save button has been pressed.
        public bool Save(Control control, ref string stMessage, ref Control failedControl)
        {
            //Get the option editor control
            var fontControl = (FontOptionControl)control;

            //Write back the setting to the option storage
            OptionHelper.FontOption = fontControl.UIFont;
            OptionHelper.UseDefaultFontOption = fontControl.UseDefaultFont;
            return true;
        }

        //Root of the option
        public OptionRoot OptionRoot
        {
            get { return OptionRoot.Environment; }
        }

        //Displayed name of the option
        public string Name
        {
            get { return "Font"; }
        }

        //Description arise in Option window.
        public string Description
        {
            get { return "Description of Font Option"; }
        }        

        //Small image
        public Icon SmallIcon
        {
            get
            {
                var rm = new ResourceManager("Zallevia.CoDeSys.Management.Images", Assembly.GetExecutingAssembly());
                return (Icon)rm.GetObject("FontOptionIcon");
            }
        }

        //Large image
        public Icon LargeIcon
        {
            get {
                var rm = new ResourceManager("Zallevia.CoDeSys.Management.Images", Assembly.GetExecutingAssembly());
                return (Icon)rm.GetObject("FontOptionIcon");
            }
        }
    }
}
