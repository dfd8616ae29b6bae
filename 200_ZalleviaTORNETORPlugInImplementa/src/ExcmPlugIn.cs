using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.Excm.Managers;


namespace Zallevia.TORNETOR.PlugInImplementation.Excm
{
    /// <summary>
    /// Plug-in for one controller family; the base class uses the factory overrides below to build
    /// its handlers, so each override supplies the family-specific variant.
    /// </summary>
    public class ExcmPlugIn : CmmoBasePlugIn
    {
        public ExcmPlugIn() : base()
        {
            // The family name must be set in the constructor so it is present before the base
            // class uses it; it differs from the namespace in casing ("EXCM" vs "Excm").
            SetDeviceFamilyName("Zallevia.TORNETOR.PlugInImplementation.EXCM");
        }

        #region CmmoBasePlugIn Overrides

        /// <summary>
        /// Creates the gui manager.
        /// </summary>
        /// <returns> The created gui manager manager. </returns>
        protected override PlugInBase.GUIManager CreateGuiManager()
        {
            // Returns a new instance on each call; any caching is left to the base class.
            return new ExcmGuiManager();
        }

        /// <summary>
        /// Creates the data manager.
        /// </summary>
        /// <returns>The created data manager.</returns>
        protected override PlugInBase.DataManager CreateDataManager()
        {
            return new ExcmDataManager();
        }

        /// <summary>
        /// Creates the communication manager.
        /// </summary>
        /// <returns> The created comm manager. </returns>
        protected override PlugInBase.CommManager CreateCommManager()
        {
            return new ExcmCommManager();
        }

        /// <summary>
        /// Creates the defaults manager.
        /// </summary>
        /// <returns>The created defaults manager.</returns>
        protected override PlugInBase.Drives.Defaults.DefaultsManager CreateDefaultsManager()
        {
            // Only the defaults manager receives the plug-in itself, so it can read plug-in
            // members such as the controller pattern or encoder resolution.
            return new ExcmDefaultsManager(this);
        }

        #region Device Properties

        /// <summary>
        /// Gets the controller pattern.
        /// </summary>
        public override string ControllerPattern => "EXCM-2ST-C3-1";

        /// <summary>
        /// The encoder resolution in ticks per revolution.
        /// </summary>
        public override int EncoderResolution => 2000;

        #endregion

        /// <summary>
        /// Gets the image of the online tree view icon.
        /// </summary>
        public override System.Drawing.Image TreeViewOnlineImage => Properties.Resources.TreeView_EXCM_Online;

        /// <summary>
        /// Gets the image of the offline tree view icon.
        /// </summary>
        public override System.Drawing.Image TreeViewOfflineImage => Properties.Resources.TreeView_EXCM_Offline;

        /// <summary>
        /// Gets the image of the passive tree view icon.
        /// </summary>
        public override System.Drawing.Image TreeViewPassiveImage => Properties.Resources.TreeView_EXCM_Passive;

        #endregion

    }
}
