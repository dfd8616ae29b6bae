// The output pages of the plug-in derive from it; the sibling plug-ins' output page bases have the same shape.
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.OutputPages
{
    /// <summary>Base user control of the CMAX output pages: the plug-in's variables and translations.</summary>
    public class CMAXOutputPage : Zallevia.EditorSDK.Forms.UserControl
    {
        public CMAXOutputPage()
        {
            AutoScaleMode = AutoScaleMode.None;
        }

        protected ICMAXVarsT Params
        {
            get { return (ICMAXVarsT)ServiceProvider.GlobalVariables; }
        }

        protected CMAXTranslationTable Translations
        {
            get { return (CMAXTranslationTable)ServiceProvider.TransTable; }
        }

        /// <summary>Raises a mouse down on the page, as a click into it does (the help follows the page).</summary>
        protected void SimulateMouseDown()
        {
            OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }
    }
}
