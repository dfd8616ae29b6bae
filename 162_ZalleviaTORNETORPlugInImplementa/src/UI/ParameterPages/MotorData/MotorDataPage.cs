/*
 * Hosts the motor data section as a tabbed page; InitSP adds a motor operation tab and a brake
 * control tab. While the page is selected it listens for motor type changes.
 * UpdateBrakeControlPageVisible looks up the configured controller and motor in the repositories
 * and shows the brake tab only if that motor has a brake. Copying is turned off for this page.
 */
using System.ComponentModel;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.MotorData;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.MotorData
{
    /// <summary>
    /// Main page of MotorData section.
    /// </summary>
    public class MotorDataPage : CmmoBaseTabableMainPage
    {
        /// <summary>
        /// Holds the brake tab so its visibility can be changed later. It is assigned in InitSP,
        /// which must run before UpdateBrakeControlPageVisible uses it.
        /// </summary>
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.TabableDrivesMainPage.TabablePage _brakeControlPage;
        private System.ComponentModel.IContainer components;

        public MotorDataPage()
        {
            InitializeComponent();
        }

        public override void OnSelection()
        {
            base.OnSelection();

            // The subscription lasts only while the page is selected and is removed in
            // OnDeselection, so selections and deselections must come in pairs.
            Params.CmmoBase.Data.Configuration.Motor.TypeID.ValueChanged += MotorTypeID_ValueChanged;

            // Visibility is recomputed on each selection, because motor type changes made while
            // the page was not selected are not observed.
            UpdateBrakeControlPageVisible();
        }

        public override void OnDeselection()
        {
            Params.CmmoBase.Data.Configuration.Motor.TypeID.ValueChanged -= MotorTypeID_ValueChanged;

            base.OnDeselection();
        }

        public override bool IsCopyPossible()
        {
            return false;
        }

        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "MotorData";
        }

        protected override void InitSP()
        {
            base.InitSP();

            this.AddTabPage(Translations.ParameterPageMotorDataMotorOperation.ID, typeof(MotorOperationPage));
            this._brakeControlPage = this.AddTabPage(Translations.ParameterPageMotorDataBrakeControl.ID, typeof(BrakeControlPage));
        }

        private void MotorTypeID_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateBrakeControlPageVisible();
        }

        private void UpdateBrakeControlPageVisible()
        {
            int motorTypeId = this.Params.CmmoBase.Data.Configuration.Motor.TypeID.Value;

            IControllerRepository repositoryController = this.RepositoryFactory.GetControllerRepository();
            Controller loadedController = repositoryController.GetControllerById(this.Params.CmmoBase.Data.Configuration.Controller.TypeID.Value);

            // The motor lookup is skipped when the controller ID does not resolve, which leads to
            // the fallback below.
            Motor loadedMotor = loadedController != null ? this.RepositoryFactory.GetMotorRepository().GetMotorById(loadedController, motorTypeId) : null;
            if (loadedMotor != null)
            {
                _brakeControlPage.Visible = loadedMotor.Brake;
            }
            else
            {
                // If either the controller or the motor cannot be found, the brake tab stays
                // visible.
                _brakeControlPage.Visible = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // MotorDataPage
            // 
            this.AutoScroll = true;
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "MotorDataPage";
            this.Size = new System.Drawing.Size(1500, 858);
            this.ResumeLayout(false);
        }
    }
}
