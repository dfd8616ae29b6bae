/*
 * Shows and edits two application-data settings, the load mass and the inverted rotation polarity.
 * Each control is bound to its parameter variable, and each is given a unit type, translation keys
 * and help bookmarks through the base page's setup overrides. The communication adapter pairs an
 * upload command and a download command with a synchronisation unit for each of the two controls.
 * When the page is selected, the load entry is switched off for one motor and axis combination.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ApplicationData
{
    #region UsingDirectives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Zallevia.EditorSDK.Data;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
    using Zallevia.EditorSDK.Forms;
    #endregion

    public class EnvironmentPage : CmmoBaseMainPage
    {
        #region Constructors and Destructors

        public EnvironmentPage()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Properties

        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // The load panel gets the CmmoBase-specific synchronisation unit and the checkbox
                // gets the plain one, so both editable controls take part in synchronisation.
                List<SynchronisationUnit> synchUnits = new List<SynchronisationUnit>
                {
                    new SynchronisationUnitCmmoBase(this.valuePanelLoad),
                    new SynchronisationUnit(checkBoxPolarityInverse)
                };
                // A new adapter is built each time the property is read, keyed by the
                // application-data page translation ID and naming one upload command and one
                // download command.
                return new CommunicationAdapter(
                    this.Translations.ParameterPageApplicationData.ID,
                    new[] { "UploadApplicationDataEnvironment" },
                    new[] { "DownloadApplicationDataEnvironment" },
                    synchUnits.ToArray());
            }
        }

        #endregion

        #region Public Methods

        public override bool IsValid()
        {
            // Validity comes only from the Valid flag of the settings variable; the load and
            // polarity values are not checked one by one here.
            return this.Params.CmmoBase.Data.ApplicationData.Settings.GetVar().Valid;
        }

        public override void OnSelection()
        {
            // The condition is true only when the motor description starts with the Ehmd prefix
            // and the axis is not linear. For example, an Ehmd motor on a rotary axis disables the
            // load entry, while any other motor or a linear axis leaves it enabled.
            bool isLinear = this.Params.CmmoBase.Runtime.Configuration.MotorDescription.Value.StartsWith(
                CmmoBaseLogic.Ehmd) && this.Params.CmmoBase.Data.Configuration.Axis.Linear.Value == false;

            this.valuePanelLoad.Enabled = !isLinear;
            // The base handling runs after the panel's enabled state has been set.
            base.OnSelection();
        }

        #endregion

        #region Methods

        protected override void SetupDataBinding()
        {
            // The cast throws InvalidCastException at runtime if Load holds a variable type other
            // than SimpleVar.
            this.valuePanelLoad.LimitedValueVarLink = (SimpleVar)this.Params.CmmoBase.Data.ApplicationData.Settings.Load;
            this.checkBoxPolarityInverse.CheckedVarLink =
                this.Params.CmmoBase.Data.ApplicationData.Settings.PolarityInverse;
        }

        protected override void SetupUnitTypes()
        {
            // The unit type "Mass" matches the load-mass quantity that this panel edits.
            this.valuePanelLoad.UnitType = "Mass";
        }

        protected override void SetupTranslations()
        {
            this.groupBoxSettings.TranslationKey = this.Translations.ParameterPageApplicationDataSettings.ID;
            this.valuePanelLoad.LabelTranslationKey = this.Translations.ParameterPageApplicationDataLoad.ID;
            this.checkBoxPolarityInverse.TranslationKey =
                this.Translations.ParameterPageApplicationDataInverseRotationPolarity.ID;
        }

        protected override void SetupHelp()
        {
            // The help file applies to the whole page, and the bookmarks below point each control
            // to its own section.
            HelpInfo.HelpFile = "ApplicationEnvironment";
            this.valuePanelLoad.Bookmark = "ApplicationDataSettingsLoad";
            checkBoxPolarityInverse.HelpInfo.Bookmark = "PolarityInverse";
        }

        #endregion

        #region Designer

        /// <summary>
        /// Die erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxSettings;

        private CmmoBaseValuePanel valuePanelLoad;

        private Zallevia.EditorSDK.Forms.CheckBox checkBoxPolarityInverse;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the group box, which was created with it, so disposing
            // the container also releases the group box.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBoxSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.checkBoxPolarityInverse = new Zallevia.EditorSDK.Forms.CheckBox();
            this.valuePanelLoad = new CmmoBaseValuePanel();
            this.groupBoxSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.ComponentsEnabled = true;
            this.groupBoxSettings.Controls.Add(this.checkBoxPolarityInverse);
            this.groupBoxSettings.Controls.Add(this.valuePanelLoad);
            this.groupBoxSettings.Location = new System.Drawing.Point(10, 63);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(384, 79);
            this.groupBoxSettings.TabIndex = 2;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "Einstellungen";
            this.groupBoxSettings.TranslationKey = null;
            // 
            // checkBoxPolarityInverse
            // 
            this.checkBoxPolarityInverse.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
                                                   | AnchorStyles.Right);
            this.checkBoxPolarityInverse.CheckedVarLink = null;
            this.checkBoxPolarityInverse.Location = new System.Drawing.Point(6, 49);
            this.checkBoxPolarityInverse.Name = "checkBoxPolarityInverse";
            this.checkBoxPolarityInverse.Size = new System.Drawing.Size(372, 24);
            this.checkBoxPolarityInverse.TabIndex = 4;
            this.checkBoxPolarityInverse.Text = "Drehrichtungsumkehr";
            this.checkBoxPolarityInverse.UseVisualStyleBackColor = true;
            // 
            // valuePanelLoad
            // 
            this.valuePanelLoad.Command = null;
            this.valuePanelLoad.LabelText = "Lastmasse:";
            this.valuePanelLoad.LabelWidth = 144F;
            this.valuePanelLoad.LinkedVar = null;
            this.valuePanelLoad.Location = new System.Drawing.Point(6, 19);
            this.valuePanelLoad.Name = "valuePanelLoad";
            this.valuePanelLoad.Size = new System.Drawing.Size(306, 24);
            this.valuePanelLoad.TabIndex = 3;
            this.valuePanelLoad.UnitText = "";
            this.valuePanelLoad.UnitWidth = 56F;
            this.valuePanelLoad.ValueText = "";
            // 
            // EnvironmentPage
            // 
            this.Controls.Add(this.groupBoxSettings);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "EnvironmentPage";
            this.Size = new System.Drawing.Size(1500, 663);
            this.Controls.SetChildIndex(this.groupBoxSettings, 0);
            this.groupBoxSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
