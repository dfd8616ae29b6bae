using System.ComponentModel;

using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels
{
    /// <inheritdoc />
    /// <summary>
    /// Class representing a user control for CMMX Base devices
    /// </summary>
    public class CmmxBaseUserControl : UserControl
    {
        private IContainer components = null;
        private CMMXBaseTranslationTable _translationTable;

        public CmmxBaseUserControl()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Requires ServiceProvider to be set, unlike Translations, which falls back when it is
        /// null.
        /// </summary>
        protected ICMMXBaseVarsT Params => (ICMMXBaseVarsT)ServiceProvider.GlobalVariables;

        /// <summary>
        /// Falls back to a locally created table, created once, when no service provider is
        /// assigned.
        /// </summary>
        protected CMMXBaseTranslationTable Translations => ServiceProvider == null
            ? _translationTable ?? (_translationTable = new CMMXBaseTranslationTable())
            : (CMMXBaseTranslationTable)ServiceProvider.TransTable;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
