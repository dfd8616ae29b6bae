/*
 * A base page for CMMX panels that reaches translations, parameters and the repository factory
 * through the editor service provider, and that runs derived setup hooks in a fixed order during
 * InitSP. Pages start out dependent on the configuration, which derived pages such as AxisPage use
 * to decide whether they are enabled.
 */
using System.ComponentModel;
using System.Drawing;

using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels
{
    public class CmmxBaseMainPage : DrivesMainPage
    {
        private IContainer components = null;
        private CMMXBaseTranslationTable _translationTable;

        public CmmxBaseMainPage()
        {
            InitializeComponent();

            DependsOnConfiguration = true;
        }

        /// <summary>
        /// Without a service provider, a local table is created once and reused; with one, the
        /// provider's table is cast, which throws if it is another type.
        /// </summary>
        protected CMMXBaseTranslationTable Translations => ServiceProvider == null
            ? _translationTable ?? (_translationTable = new CMMXBaseTranslationTable())
            : (CMMXBaseTranslationTable)ServiceProvider.TransTable;

        /// <summary>
        /// Needs a non-null ServiceProvider, unlike Translations.
        /// </summary>
        protected ICMMXBaseVarsT Params => (ICMMXBaseVarsT)ServiceProvider.GlobalVariables;

        /// <summary>
        /// Works only when the service provider is a CmmxBaseDataManager; any other type throws
        /// InvalidCastException.
        /// </summary>
        protected RepositoryFactory RepositoryFactory => ((CmmxBaseDataManager)ServiceProvider).RepositoryFactory;

        protected bool DependsOnConfiguration { get; set; }

        protected override void InitSP()
        {
            // SetupHelp is the only hook run before base.InitSP; the other four run after it, in
            // this order.
            SetupHelp();
            base.InitSP();

            SetupDataBinding();
            SetupUnitTypes();
            SetupTranslations();
            SetupToolTips();
        }

        protected virtual void SetupDataBinding() { }

        protected virtual void SetupUnitTypes() { }
        protected virtual void SetupTranslations() { }
        protected virtual void SetupHelp() { }
        protected virtual void SetupToolTips() { }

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
            this.SuspendLayout();
            // 
            // _help
            // 
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            // 
            // CmmxBaseMainPage
            // 
            this.Name = "CmmxBaseMainPage";
            this.Size = new System.Drawing.Size(821, 856);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
