/*
 * Asks the user, in a modal question box, whether to accept optimized data or reset it. Accept
 * returns Yes and Reset returns Cancel. The static ShowDialog creates the form, sets the service
 * provider and disposes the form afterwards, while InitSP translates the caption, the message and
 * both button texts.
 */
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
    public partial class OptimizeDataChangedDialog : CMAXBaseDialog
    {
        public OptimizeDataChangedDialog()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }


        #region SERVICE PROVIDER FUNCTIONALITY

        protected override void InitSP()
        {
            base.InitSP();

            this.Text = Translations.OptimizeAcceptOptimizedDataCaption.TranslatedMsg;

            // Replaces the CriticalWarning type that the designer sets.
            _mucMessage.MessageType = CMAX.Controls.MessageUserControl.MessageTypes.Question;
            _mucMessage.MessageTranslationKey = Translations.OptimizeAcceptOptimizedDataMessage.ID;
            _btnReset.TranslationKey = Translations.OptimizeButtonReset.ID;
            _btnAccept.TranslationKey = Translations.OptimizeButtonAccept.ID;
        }

        #endregion


        #region PUBLIC FUNCTIONALITY

        /// <summary>
        /// With no control box, Enter maps to Accept (Yes) and Escape maps to Reset (Cancel). The
        /// returned DialogResult equals the value that ShowDialog reports.
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowDialog(IWin32Window owner, EditorSDK.IEditorServiceProvider provider)
        {
            using (OptimizeDataChangedDialog dia = new OptimizeDataChangedDialog())
            {
                dia.ServiceProvider = provider;

                // show up the dialog
                dia.ShowDialog(owner);

                // return
                return dia.DialogResult;
            }
        }

        #endregion
    }
}
