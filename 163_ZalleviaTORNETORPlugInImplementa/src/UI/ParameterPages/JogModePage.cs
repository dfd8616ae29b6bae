/*
 * Provides the jog-mode parameter page, which shows four value panels for crawling velocity,
 * crawling time, maximum velocity and acceleration, plus an illustration. The overridden Setup
 * methods attach each panel to its jog-mode controller variable and give it a unit category, a
 * translation key and a help bookmark. IsValid reports the validity of the jog-mode variable as a
 * whole. CommunicationAdapter wraps the same four panels as synchronisation units, together with
 * the upload and download command names that transfer them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Attributes;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    /// <summary>
    /// JogMode Page
    /// </summary>    
    public class JogModePage : CmmoBaseMainPage
    {
        #region Controls



        /// <summary>   The crawling  group box.   </summary>
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxCrawling;

        /// <summary>
        /// The container owns components created with it, such as the group box passed it in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CmmoBaseValuePanel valuePanelCrawlingVelocity;
        private CmmoBaseValuePanel valuePanelSlowMovingTime;
        private CmmoBaseValuePanel valuePanelAcceleration;
        private CmmoBaseValuePanel valuePanelMaximumVelocity;
        private System.Windows.Forms.PictureBox pictureBox;
        private NewConfigurationInfoPanel newConfigurationInfoPanel1;

        #endregion

        #region Public Methods

        /// <summary>   Parameter Page.   </summary>
        public JogModePage() : base()
        {
            // This must run first, because pictureBox is still null until InitializeComponent
            // creates it.
            InitializeComponent();

            pictureBox.Image = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.ParameterPage_JogMode;
        }

        #endregion

        #region Protected Methods

        /// <summary>   Setup data binding.   </summary>
        protected override void SetupDataBinding()
        {
            // Each panel is bound to one jog-mode variable. CommunicationAdapter uses these same
            // panels, so a panel added here also needs a synchronisation unit there.
            valuePanelCrawlingVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Controller.JogMode.Crawling.Velocity;
            valuePanelSlowMovingTime.LimitedValueVarLink = Params.CmmoBase.Data.Controller.JogMode.CrawlingTime;
            valuePanelMaximumVelocity.LimitedValueVarLink = Params.CmmoBase.Data.Controller.JogMode.Parameters.MaximumVelocity;
            valuePanelAcceleration.LimitedValueVarLink = Params.CmmoBase.Data.Controller.JogMode.Parameters.Acceleration;
        }

        /// <summary>   Setup unit types.   </summary>
        protected override void SetupUnitTypes()
        {
            // Both velocity panels share the "Velocity" category, so they use the same unit.
            valuePanelCrawlingVelocity.UnitType = "Velocity";
            valuePanelSlowMovingTime.UnitType = "Time";
            valuePanelMaximumVelocity.UnitType = "Velocity";
            valuePanelAcceleration.UnitType = "Acceleration";
        }

        /// <summary>   Setup translations.   </summary>
        protected override void SetupTranslations()
        {
            // The group box and each label get translation keys, alongside the German text the
            // designer sets in InitializeComponent.
            groupBoxCrawling.TranslationKey = Translations.ParameterPageJogModeParameter.ID;
            valuePanelCrawlingVelocity.LabelTranslationKey = Translations.ParameterPageJogModeCrawlingVelocity.ID;
            valuePanelSlowMovingTime.LabelTranslationKey = Translations.ParameterPageJogModeSlowMovingTime.ID;
            valuePanelMaximumVelocity.LabelTranslationKey = Translations.ParameterPageJogModeMaximumVelocity.ID;
            valuePanelAcceleration.LabelTranslationKey = Translations.ParameterPageJogModeAcceleration.ID;
        }

        /// <summary>
        /// Setups the help.
        /// </summary>
        protected override void SetupHelp()
        {
            // All bookmarks point into the one "JogMode" help file.
            HelpInfo.HelpFile = "JogMode";
            valuePanelCrawlingVelocity.Bookmark = "CrawlingVelocity";
            valuePanelSlowMovingTime.Bookmark = "SlowMovingTime";
            valuePanelMaximumVelocity.Bookmark = "MaximumVelocity";
            valuePanelAcceleration.Bookmark = "Acceleration";
        }

        /// <summary>
        ///  Is the Check for validity
        /// </summary>
        /// <returns></returns>
        public override bool IsValid()
        {
            // Validity is read from the whole jog-mode variable, not from each panel. The cast
            // throws InvalidCastException if GetVar returns something that is not a Variable.
            return ((Variable)Params.CmmoBase.Data.Controller.JogMode.GetVar()).Valid;
        }

        /// <summary>   Gets the communication adapter.   </summary>
        /// <value> The communication adapter. </value>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // The list is rebuilt on every get, so each read returns a new adapter that covers
                // all four panels.
                List<SynchronisationUnit> synchronisationUnitList = new List<SynchronisationUnit>();
                synchronisationUnitList.Add(new SynchronisationUnitCmmoBase(valuePanelCrawlingVelocity));
                synchronisationUnitList.Add(new SynchronisationUnitCmmoBase(valuePanelSlowMovingTime));
                synchronisationUnitList.Add(new SynchronisationUnitCmmoBase(valuePanelMaximumVelocity));
                synchronisationUnitList.Add(new SynchronisationUnitCmmoBase(valuePanelAcceleration));

                // The page translation ID labels the adapter, and one command is given for each
                // direction.
                return new CommunicationAdapter(Translations.ParameterPageJogMode.ID, new string[] { "UploadJogMode" }, new string[] { "DownloadJogMode" }, synchronisationUnitList.ToArray());
            }
        }

        
        #endregion

        /// <summary>
        /// The panels sit at y 24, 54, 79 and 109 inside the group box, and their TabIndex values 0
        /// to 3 follow that top-to-bottom order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxCrawling = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelSlowMovingTime = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelCrawlingVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelMaximumVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.newConfigurationInfoPanel1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            this.groupBoxCrawling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxCrawling
            // 
            this.groupBoxCrawling.ComponentsEnabled = true;
            this.groupBoxCrawling.Controls.Add(this.valuePanelSlowMovingTime);
            this.groupBoxCrawling.Controls.Add(this.valuePanelCrawlingVelocity);
            this.groupBoxCrawling.Controls.Add(this.valuePanelAcceleration);
            this.groupBoxCrawling.Controls.Add(this.valuePanelMaximumVelocity);
            this.groupBoxCrawling.Location = new System.Drawing.Point(12, 60);
            this.groupBoxCrawling.Name = "groupBoxCrawling";
            this.groupBoxCrawling.Size = new System.Drawing.Size(400, 142);
            this.groupBoxCrawling.TabIndex = 1;
            this.groupBoxCrawling.TabStop = false;
            this.groupBoxCrawling.Text = "Parameter";
            this.groupBoxCrawling.TranslationKey = null;
            // 
            // valuePanelSlowMovingTime
            // 
            this.valuePanelSlowMovingTime.Command = null;
            this.valuePanelSlowMovingTime.LabelText = "Schleichdauer:";
            this.valuePanelSlowMovingTime.LabelWidth = 144F;
            this.valuePanelSlowMovingTime.LinkedVar = null;
            this.valuePanelSlowMovingTime.Location = new System.Drawing.Point(12, 54);
            this.valuePanelSlowMovingTime.Name = "valuePanelSlowMovingTime";
            this.valuePanelSlowMovingTime.Size = new System.Drawing.Size(264, 24);
            this.valuePanelSlowMovingTime.TabIndex = 1;
            this.valuePanelSlowMovingTime.UnitText = "";
            this.valuePanelSlowMovingTime.UnitWidth = 56F;
            this.valuePanelSlowMovingTime.ValueText = "";
            // 
            // valuePanelCrawlingVelocity
            // 
            this.valuePanelCrawlingVelocity.Command = null;
            this.valuePanelCrawlingVelocity.LabelText = "Schleichgeschwindigkeit:";
            this.valuePanelCrawlingVelocity.LabelWidth = 144F;
            this.valuePanelCrawlingVelocity.LinkedVar = null;
            this.valuePanelCrawlingVelocity.Location = new System.Drawing.Point(12, 24);
            this.valuePanelCrawlingVelocity.Name = "valuePanelCrawlingVelocity";
            this.valuePanelCrawlingVelocity.Size = new System.Drawing.Size(264, 24);
            this.valuePanelCrawlingVelocity.TabIndex = 0;
            this.valuePanelCrawlingVelocity.UnitText = "";
            this.valuePanelCrawlingVelocity.UnitWidth = 56F;
            this.valuePanelCrawlingVelocity.ValueText = "";
            // 
            // valuePanelAcceleration
            // 
            this.valuePanelAcceleration.Command = null;
            this.valuePanelAcceleration.LabelText = "Beschleunigung:";
            this.valuePanelAcceleration.LabelWidth = 144F;
            this.valuePanelAcceleration.LinkedVar = null;
            this.valuePanelAcceleration.Location = new System.Drawing.Point(12, 109);
            this.valuePanelAcceleration.Name = "valuePanelAcceleration";
            this.valuePanelAcceleration.Size = new System.Drawing.Size(264, 24);
            this.valuePanelAcceleration.TabIndex = 3;
            this.valuePanelAcceleration.UnitText = "";
            this.valuePanelAcceleration.UnitWidth = 56F;
            this.valuePanelAcceleration.ValueText = "";
            // 
            // valuePanelMaximumVelocity
            // 
            this.valuePanelMaximumVelocity.Command = null;
            this.valuePanelMaximumVelocity.LabelText = "Max. Geschwindigkeit:";
            this.valuePanelMaximumVelocity.LabelWidth = 144F;
            this.valuePanelMaximumVelocity.LinkedVar = null;
            this.valuePanelMaximumVelocity.Location = new System.Drawing.Point(12, 79);
            this.valuePanelMaximumVelocity.Name = "valuePanelMaximumVelocity";
            this.valuePanelMaximumVelocity.Size = new System.Drawing.Size(264, 24);
            this.valuePanelMaximumVelocity.TabIndex = 2;
            this.valuePanelMaximumVelocity.UnitText = "";
            this.valuePanelMaximumVelocity.UnitWidth = 56F;
            this.valuePanelMaximumVelocity.ValueText = "";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox.Location = new System.Drawing.Point(430, 66);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(190, 165);
            this.pictureBox.TabIndex = 3;
            this.pictureBox.TabStop = false;
            // 
            // newConfigurationInfoPanel1
            // 
            this.newConfigurationInfoPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.newConfigurationInfoPanel1.Command = null;
            this.newConfigurationInfoPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newConfigurationInfoPanel1.LinkedVar = null;
            this.newConfigurationInfoPanel1.Location = new System.Drawing.Point(0, 0);
            this.newConfigurationInfoPanel1.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.newConfigurationInfoPanel1.Name = "newConfigurationInfoPanel1";
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1561, 52);
            this.newConfigurationInfoPanel1.TabIndex = 0;
            // 
            // JogModePage
            // 
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.Controls.Add(this.groupBoxCrawling);
            this.Controls.Add(this.pictureBox);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "JogModePage";
            this.Size = new System.Drawing.Size(1561, 999);
            this.groupBoxCrawling.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
