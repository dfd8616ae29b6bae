// The bases of the parameter pages of the plug-in (the pages derive from these and override their setup steps).
using System.ComponentModel;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
    /// <summary>
    /// Base main page of the plug-in: runs help, data binding, units, translations and tooltips setup in a fixed order
    /// when the service provider is set.
    /// </summary>
    public class CmmpAsMainPage : DrivesMainPage
    {
        private IContainer components = null;
        private CMMPASTranslationTable translationTable;

        public CmmpAsMainPage()
        {
            components = new Container();
            DependsOnConfiguration = true;
        }

        /// <summary>Whether the page can only be used once the device has a configuration (else it is disabled).</summary>
        protected bool DependsOnConfiguration { get; set; }

        /// <summary>Without a service provider (as in the designer) a local table is created once and reused.</summary>
        protected CMMPASTranslationTable Translations => ServiceProvider == null
            ? translationTable ?? (translationTable = new CMMPASTranslationTable(new[] { "EN", "DE" }))
            : (CMMPASTranslationTable)ServiceProvider.TransTable;

        protected ICMMPASVarsT Params => (ICMMPASVarsT)ServiceProvider.GlobalVariables;

        protected RepositoryFactory RepositoryFactory => ((CmmpAsDataManager)ServiceProvider).RepositoryFactory;

        protected override void InitSP()
        {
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
    }

    /// <summary>A main page that shows other main pages in tabs, with typed access to the plug-in's table and variables.</summary>
    public class TabableCmmpAsMainPage : TabableDrivesMainPage
    {
        protected CMMPASTranslationTable Translations => (CMMPASTranslationTable)ServiceProvider.TransTable;

        protected ICMMPASVarsT Params => (ICMMPASVarsT)ServiceProvider.GlobalVariables;
    }

    /// <summary>A page of the functional-safety module (its parameters marked as safety related, the module's change confirmed).</summary>
    public class SafetyBasePanel : Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage
    {
    }
}
