/*
 * Base dialog for the CMAX plug-in that gives derived dialogs typed access to the service
 * provider's global variables and translation table. Both properties cast on every read, so they
 * need ServiceProvider set to a provider whose objects have the expected types; any other type
 * throws an invalid cast exception.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.EditorSDK;

using Zallevia.TORNETOR.PlugInBase.Drives.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
    public class CMAXBaseDialog : BaseDialog
    {
        private System.ComponentModel.IContainer components = null;

        public CMAXBaseDialog()
        {
            InitializeComponent();
        }

        protected ICMAXVarsT Params
        {
            get { return (ICMAXVarsT) ServiceProvider.GlobalVariables; }
        }

        protected CMAXTranslationTable Translations
        {
            get { return (CMAXTranslationTable)ServiceProvider.TransTable; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode =System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "CMAXBaseDialog";
        }
    }
}
