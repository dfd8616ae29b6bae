/*
 * The tabbed motor page picks its tabs by whether stepper motors are supported, and it shows the
 * brake tab only while the brake-installed parameter is true. MotorPanelConfiguration carries the
 * stepper flag. While the page is selected it listens for asynchronous changes of that parameter
 * and applies the visibility on the UI thread.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs;
using System.Windows.Forms;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Motor
{
    public class MotorPanel : TabableAxisPage
    {
        /// <summary>
        /// InitSP sets this to the brake tab returned by AddTabPage, and UpdateBrakeGroup toggles
        /// its visibility.
        /// </summary>
        private TabableDrivesMainPage.TabablePage _motorBrakePage;
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "MotorPanel";
            this.Size = new System.Drawing.Size(881, 830);
            this.ResumeLayout(false);
        }
        public MotorPanel()
        {
            InitializeComponent();
        }

        public MotorPanel(MotorPanelConfiguration configuration)
            : base(configuration)
        {
            InitializeComponent();
        }

        public override void OnSelection()
        {
            base.OnSelection();
            // The page subscribes only while selected and syncs visibility at once, because
            // changes made while it was deselected were not seen.
            Params.Cmmx.Axis.Configuration.Motor.IsBrakeInstalled.AsyncValueChanged += OptionsChanged;
            UpdateBrakeGroup();
        }

        public override void OnDeselection()
        {
            base.OnDeselection();
            // Unsubscribing keeps a deselected page from reacting to brake parameter changes.
            Params.Cmmx.Axis.Configuration.Motor.IsBrakeInstalled.AsyncValueChanged -= OptionsChanged;
        }

        #region AxisPage-Member
        protected override void InitSP()
        {
            base.InitSP();
            // With stepper support the tabs are Current control, Filter and Brake. Without it they
            // are Brake and Encoder. Tabs appear in call order.
            if (((MotorPanelConfiguration)PageConfiguration).StepperMotorsSupported)
            {
                AddTabPage(
                Translations.MotorCurrentControl.ID,
                typeof(CurrentPanelSt),
                PageConfiguration
                );
                AddTabPage(Translations.MotorFilter.ID,
                            typeof(MotorFilterControl),
                            PageConfiguration
                            );
            }
            _motorBrakePage = AddTabPage(
            Translations.MotorBrake.ID,
            typeof(BrakePanel),
            PageConfiguration
            );
            if (!((MotorPanelConfiguration)PageConfiguration).StepperMotorsSupported)
            {
                AddTabPage(
                Translations.MotorEncoder.ID,
                typeof(EncoderPanel),
                PageConfiguration
                );
            }
            HelpInfo.HelpFile = GetType().Name;
        }
        #endregion

        private void OptionsChanged( object sender, EventArgs e )
        {
            UpdateBrakeGroup();
        }

        private void UpdateBrakeGroup()
        {
            // The change event can fire off the UI thread. In that case the method queues itself
            // on the form's thread with the non-blocking BeginInvoke and returns, and the queued
            // run then takes the else branch. With no parent form it runs directly, and with no
            // ServiceProvider it does nothing.
            if ( ParentForm != null && ParentForm.InvokeRequired )
            {
                ParentForm.BeginInvoke(
                        new MethodInvoker( UpdateBrakeGroup ) );
            }
            else if (ServiceProvider != null)
            {
                Boolean installed =
                    Params.Cmmx.Axis.Configuration.Motor.IsBrakeInstalled.Value;
                _motorBrakePage.Visible = installed;
            }
        }
    }

    public class MotorPanelConfiguration : AxisPageConfiguration
    {
        public MotorPanelConfiguration(RepositoryFactory repositoryFactory, bool stepperMotorsSupported)
            : base(repositoryFactory)
        {
            StepperMotorsSupported = stepperMotorsSupported;

        }


        /// <summary>
        /// The constructor fixes this value, and it cannot change afterwards.
        /// </summary>
        public bool StepperMotorsSupported { get; }
    }
}
