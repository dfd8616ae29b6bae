/*
 * Hosts a group box with a transient and a persistent diagnosis tab, plus a small dock/undock
 * label in its top-right corner. Assigning UndockedVar binds the label to a BoolVar. Clicking the
 * label flips that variable, and its ValueChanged handler swaps the label's icon and tooltip.
 * InitSP applies the translated texts, subscribes to language changes and calls OnSelection;
 * CleanupSP undoes this through OnDeselection. While the control is selected, a change of
 * controller description re-runs DetermineActiveDiagControls, which enables the persistent tab
 * only when CmmpAsLogic reports an M3 controller.
 */
using System;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Constants;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.EditorSDK.Forms;
using Crownwood.DotNetMagic.Controls;


namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
    public partial class DockableDiagnosisControl : CmmpAsUserControl
    {
        #region Variables
        /// <summary>
        /// Both icons are loaded once in the constructor from the manifest resources of the
        /// assembly holding DrivesMainPage, and they are disposed in Dispose.
        /// </summary>
        private System.Drawing.Image imageDock = null;
        private System.Drawing.Image imageUndock = null;

        /// <summary>
        /// True only while a non-null UndockedVar is assigned; it decides whether the docking label
        /// is shown.
        /// </summary>
        private bool undockable;
        private BoolVar undockedVar = null;
        #endregion

        #region Properties
        public BoolVar UndockedVar
        {
            get
            {
                return undockedVar;
            }
            set
            {
                // The previous variable is unsubscribed first, so a replaced variable no longer
                // drives the icon; assigning null leaves undockable false and hides the label.
                if (undockedVar != null)
                {
                    undockedVar.ValueChanged -= undockedVar_ValueChanged;
                    undockable = false;
                }
                undockedVar = value;
                if (undockedVar != null)
                {
                    undockedVar.ValueChanged += undockedVar_ValueChanged;
                    undockable = true;
                    // Reached only with a non-null variable, which UpdateLabelDocking dereferences
                    // without a check.
                    UpdateLabelDocking();
                }
                // Runs on every assignment, including null, and moves the label 15 pixels in from
                // the current right edge, e.g. x = 593 for a width of 608.
                UpdateLabelDockingVisible();
            }
        }

        #endregion

        #region DDM
        public DockableDiagnosisControl()
        {
            InitializeComponent();
            imageDock = System.Drawing.Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Drives.UI.Icons.Dock.png"));
            imageUndock = System.Drawing.Image.FromStream(typeof(DrivesMainPage).Assembly.GetManifestResourceStream("Zallevia.TORNETOR.PlugInBase.Drives.EmbeddedResources.Drives.UI.Icons.Undock.png"));
        }
        #endregion

        #region embeded Drives.UserControl
        protected override void InitSP()
        {
            base.InitSP();

            groupBoxDiagnosis.TranslationKey = Translations.DrivesDiagnosisMemory.ID;

            tabPageTrans.Title = Translations.DiagnosisTransientMemory.TranslatedMsg;
            tabPagePers.Title = Translations.DiagnosisPersistentMemory.TranslatedMsg;
            // Paired with the removal in CleanupSP; removing a new delegate instance works because
            // delegates with the same target and method compare equal.
            Params.System.CurrentLanguage.ValueChanged += new EventHandler(CurrentLanguage_ValueChanged);

            OnSelection();
            DetermineActiveDiagControls();
        }

        protected override void CleanupSP()
        {
            Params.System.CurrentLanguage.ValueChanged -= new EventHandler(CurrentLanguage_ValueChanged);
            OnDeselection();
            base.CleanupSP();
        }
        #endregion

        #region Callbacks
        private void CurrentLanguage_ValueChanged(object sender, EventArgs e)
        {
            tabPageTrans.Title = Translations.DiagnosisTransientMemory.TranslatedMsg;
            tabPagePers.Title = Translations.DiagnosisPersistentMemory.TranslatedMsg;
        }

        private void labelDocking_Click(object sender, EventArgs e)
        {
            if (undockedVar != null)
                undockedVar.Value = !undockedVar.Value;
        }

        private void ControllerType_ValueChanged(object sender, EventArgs e)
        {
            DetermineActiveDiagControls();
        }

        private void undockedVar_ValueChanged(object sender, EventArgs e)
        {
            UpdateLabelDocking();
        }

        #endregion

        #region Methods
        private void UpdateLabelDockingVisible()
        {
            labelDocking.Location = new System.Drawing.Point(base.Width - 15, 3);
            labelDocking.Visible = undockable;
            labelDocking.BringToFront();
        }

        private void UpdateLabelDocking()
        {
            // True means undocked, so the icon and tooltip offer docking back; false offers
            // undocking.
            if (undockedVar.Value)
            {
                labelDocking.Image = imageDock;
                toolTipProvider.SetToolTip(labelDocking, Translations.LabelDockingDock.ID);
            }
            else
            {
                labelDocking.Image = imageUndock;
                toolTipProvider.SetToolTip(labelDocking, Translations.LabelDockingUndock.ID);
            }
        }

        public void OnSelection()
        {
            // Controller changes update the tab states only while the control is selected; the
            // call right after sets them for the current controller.
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged += new EventHandler(ControllerType_ValueChanged);
            DetermineActiveDiagControls();

            transDataDiagControl1.OnSelection();
            persDataDiagControl1.OnSelection();
        }

        public void OnDeselection()
        {
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= new EventHandler(ControllerType_ValueChanged);
            DetermineActiveDiagControls();
            transDataDiagControl1.OnDeselection();
            persDataDiagControl1.OnDeselection();
        }

        private void DetermineActiveDiagControls()
        {
            bool isM3=CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);

            tabPageTrans.Enabled = true;
            // The transient tab is always enabled; the persistent tab only for an M3 controller.
            tabPagePers.Enabled = isM3;
        }
        #endregion
    }
}
