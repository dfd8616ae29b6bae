/*
 * A tabbed motor data page holding motor operation and brake control tabs that hides the brake tab
 * for motors without a brake. InitSP adds both tabs and keeps the brake tab's handle. OnSelection
 * subscribes to motor type changes and refreshes visibility, while OnDeselection unsubscribes, so
 * visibility tracks the motor only while the page is selected. The lookup finds the controller by
 * its type ID and then the motor within it.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.MotorData;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.MotorData
{
    /// <summary>
    /// Main page containing all pages for displaying/editing the motor data of the parameterized device.
    /// </summary>
    public partial class MotorDataPage : CmmoBaseTabableMainPage
    {
        /// <summary>
        /// Assigned in InitSP; UpdateBrakeControlPageVisible uses it without a null check, so
        /// InitSP must run before the page is selected.
        /// </summary>
        private TabableDrivesMainPage.TabablePage _brakeControlPage;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MotorDataPage()
        {
            InitializeComponent();
        }

        /// <inheritdoc />
        public override void OnSelection()
        {
            base.OnSelection();
            Params.CmmoBase.Data.Configuration.Motor.TypeID.ValueChanged += MotorTypeID_ValueChanged;
            UpdateBrakeControlPageVisible();
        }

        /// <inheritdoc />
        public override void OnDeselection()
        {
            // Removes the handler added in OnSelection so repeated selections do not stack
            // subscriptions.
            Params.CmmoBase.Data.Configuration.Motor.TypeID.ValueChanged -= MotorTypeID_ValueChanged;
            base.OnDeselection();
        }

        /// <summary>
        ///   Setting up the online help.
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "MotorData";
        }

        protected override void InitSP()
        {
            base.InitSP();
            AddTabPage(Translations.ParameterPageMotorDataMotorOperation.ID, typeof(MotorOperationPage));
            _brakeControlPage = AddTabPage(Translations.ParameterPageMotorDataBrakeControl.ID, typeof(BrakeControlPage));
        }

        private void MotorTypeID_ValueChanged(object sender, EventArgs e)
        {
            UpdateBrakeControlPageVisible();
        }

        private void UpdateBrakeControlPageVisible()
        {
            int motorTypeID = Params.CmmoBase.Data.Configuration.Motor.TypeID.Value;
            var controllerDomain = RepositoryFactory.GetControllerRepository()
                .GetControllerById(Params.CmmoBase.Data.Configuration.Controller.TypeID.Value);
            // The motor lookup needs the controller, so an unknown controller type skips it and
            // leaves the motor null.
            var motorDomain = controllerDomain != null
                ? RepositoryFactory.GetMotorRepository().GetMotorById(controllerDomain, motorTypeID)
                : null;

            // If the motor is found with Brake false, the tab is hidden. If either lookup fails,
            // the tab falls back to visible.
            if (motorDomain != null)
            {
                _brakeControlPage.Visible = motorDomain.Brake;
            }
            else
            {
                _brakeControlPage.Visible = true;
            }
        }
    }
}
