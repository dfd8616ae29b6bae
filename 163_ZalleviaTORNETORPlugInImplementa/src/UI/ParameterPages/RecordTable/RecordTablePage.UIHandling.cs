namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable
{
    using System;
    using System.Collections.Generic;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
    using Zallevia.TORNETOR.PlugInBase;

    /// <summary>
    /// Implements the record table page.
    /// </summary>
    public partial class RecordTablePage : CmmoBaseTabableMainPage
    {
        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        public RecordTablePage()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets up the help.
        /// </summary>
        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "RecordTable";
        }
        
        #region Implementation of properties and methods of ISynchronizedPage

        /// <summary>
        /// Initializes the synchronized page.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            AddTabPage(this.Translations.ParameterPageRecordTableBasicData.ID, typeof(BasicDataPage));
            AddTabPage(this.Translations.ParameterPageRecordTableBasicDataLimits.ID, typeof(BasicDataLimitsPage));
            AddTabPage(this.Translations.ParameterPageRecordTableSetMessages.ID, typeof(SetMessagesPage));
            AddTabPage(this.Translations.ParameterPageRecordTableSetSequence.ID, typeof(SetSequencePage));

            // Handlers are attached here and detached in CleanupSP, so every InitSP must be paired
            // with a CleanupSP or the page keeps receiving events twice.
            this.Params.System.CurrentLanguageIndex.ValueChanged += this.CurrentLanguageIndex_ValueChanged;
            this.Params.CmmoBase.Plugin.SystemOfMeasurements.DecimalPlaces.GetVar().ValueChanged += this.DecimalPlaces_ValueChanged;
        }

        /// <summary>
        /// Cleans up the synchronized page.
        /// </summary>
        protected override void CleanupSP()
        {
            // Detach before base cleanup, mirroring InitSP where the base runs first, so no
            // handler fires on a half-cleaned page.
            this.Params.System.CurrentLanguageIndex.ValueChanged -= this.CurrentLanguageIndex_ValueChanged;
            Params.CmmoBase.Plugin.SystemOfMeasurements.DecimalPlaces.GetVar().ValueChanged -= this.DecimalPlaces_ValueChanged;

            base.CleanupSP();
        }
        #endregion

        #region Implementation of members of TORNETOR's plug in interfaces
        /// <summary>
        /// Gets the communication adapter.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new adapter with fresh units is built on every get, so callers should not
                // expect the same instance twice.
                List<SynchronisationUnit> subAdapters = new List<SynchronisationUnit>();
                // One synchronisation unit per record table entry, indices 0 to 30; the table
                // always has 31 entries regardless of device contents.
                for (int index = 0; index < 31; index++)
                {
                    subAdapters.Add(new SynchronisationUnitPositionTableEntry(index, this.Params, this.Translations));
                }

                return new CommunicationAdapter(
                    this.Translations.ParameterPageRecordTable.ID, 
                    new string[1] { "UploadRecordTable" },
                    new string[1] { "DownloadRecordTable" }, 
                    subAdapters.ToArray());
            }
        }

        /// <summary>
        /// Selects the record table.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            // need to do this here, because we need to upload the data when we are re-entering TORNETOR.
            // in OnDeselect we don't know if TORNETOR is closing or the user is just switching to another page.
            Params.CmmoBase.Runtime.RecordTable.Selected.Value = true;
        }

        /// <summary>
        /// Deselects the record table.
        /// </summary>
        public override void OnDeselection()
        {
            base.OnDeselection();
            
            // Cleared on every page switch; OnSelection sets it again, so the flag is true only
            // while this page is shown.
            Params.CmmoBase.Runtime.RecordTable.Selected.Value = false;
        }
        #endregion
        
        private void CurrentLanguageIndex_ValueChanged(object sender, EventArgs eventArgs)
        {
            // Redraws so displayed texts follow the new language.
            this.Refresh();
        }

        private void DecimalPlaces_ValueChanged(object sender, EventArgs e)
        {
            // Redraws so values are shown with the new number of decimal places.
            this.Refresh();
        }
    }
}
