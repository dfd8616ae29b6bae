namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.Controls
{
    using System.Drawing;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;

    /// <summary>
    /// DigitalIoIoLink control.
    /// </summary>
    public partial class DigitalIoIoLink : UndockableUserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DigitalIoIoLink"/> class.
        /// </summary>
        public DigitalIoIoLink()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize the device specifics.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Set the new LED link to tables
            UpdateLedBinding();
        }

        /// <summary>
        /// Setup the translations.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            groupBoxInputs.TranslationKey = Translations.OnlinePageDigitalIOInputs.ID;
            groupBoxOutputs.TranslationKey = Translations.OnlinePageDigitalIOOutputs.ID;
        }

        /// <summary>
        /// Setup the help topics
        /// </summary>
        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = "DigitalIoIoLink";
            this.ledDIN10.HelpInfo.Bookmark = "ledDIN10";
            this.ledDOUT4.HelpInfo.Bookmark = "ledDOUT4";
            this.ledDOUT3.HelpInfo.Bookmark = "ledDOUT3";
            this.ledDOUT5.HelpInfo.Bookmark = "ledDOUT5";
        }

        #region Update-methods

        /// <summary>
        /// Setup the new LED link to tables
        /// </summary>
        private void UpdateLedBinding()
        {
            //--------------ledDIN10--------------
            ledDIN10.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsControlEnableLKP.ID;

            //--------------ledDOUT3--------------
            ledDOUT3.Text = string.Empty;
            ledDOUT4.Text = string.Empty;

            ledDOUT3.LabelText = string.Empty;
            ledDOUT4.LabelText = string.Empty;

            //Toogle the font to italic because the label is a patch
            //The connected string has a unknown length
            ledDOUT3.Font = new Font(ledDOUT3.Font, FontStyle.Italic);
            ledDOUT4.Font = new Font(ledDOUT4.Font, FontStyle.Italic);

            // The labels of DOUT3 and DOUT4 come from runtime variables, so the cleared text and
            // label above keep the fixed designer text from showing.
            ledDOUT3.TextVar = Params.CmmoBase.Runtime.DOUT7.FullName;
            // DOUT3 is paired with DOUT7 and DOUT4 with DOUT6; keep these in step with the
            // Configurable2 and Configurable1 state bindings below.
            ledDOUT4.TextVar = Params.CmmoBase.Runtime.DOUT6.FullName;


            //--------------ledDOUT5--------------
            ledDOUT5.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsReadyLKP.ID;

            //--------------ledDIN10--------------
            ledDIN10.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.ControlEnable.FullName;

            //--------------ledDOUT3--------------
            ledDOUT3.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Configurable2.FullName;

            //--------------ledDOUT4--------------
            ledDOUT4.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Configurable1.FullName;

            //--------------ledDOUT5--------------
            ledDOUT5.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Ready.FullName;
        }

        #endregion
    }
}
