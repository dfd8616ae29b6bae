// The TORNETOR plug-in of the CMMP-AS (the host creates the plug-in by its class name; the pages and managers reach the
// managers through it).
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Defaults;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs
{
    /// <summary>The TORNETOR plug-in of the CMMP-AS servo controller.</summary>
    public class CmmpAsPlugIn : DrivesPlugin
    {
        public CmmpAsPlugIn()
        {
            SetDeviceFamilyName("Zallevia.TORNETOR.PlugInImplementation.CMMP-AS");
        }

        public new CmmpAsDataManager DataManager
        {
            get { return (CmmpAsDataManager)base.DataManager; }
        }

        public new CmmpAsDefaultsManager DefaultsManager
        {
            get { return (CmmpAsDefaultsManager)base.DefaultsManager; }
        }

        protected override DataManager CreateDataManager()
        {
            return new CmmpAsDataManager(this);
        }

        protected override CommManager CreateCommManager()
        {
            return new CmmpAsCommManager(this);
        }

        protected override GUIManager CreateGuiManager()
        {
            return new CmmpAsGuiManager();
        }

        protected override void AfterUploadToVariableCollectionClone()
        {
            base.AfterUploadToVariableCollectionClone();
            DataManager.AfterUploadToVariableCollectionClone();
        }

        protected override DefaultsManager CreateDefaultsManager()
        {
            return new CmmpAsDefaultsManager(this);
        }
    }
}
