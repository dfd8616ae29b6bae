/*
 * The page shows the motor description and three numbered resonance-filter frames, each with a
 * frequency box and a range box, inside one group box. InitializeComponent builds and places the
 * controls, and the configuration constructor then assigns translation keys and derives help
 * bookmarks from them. InitSP binds each box to its frame parameter and gives all six a velocity
 * unit for the axis. CommunicationAdapter wraps the six boxes in sync units keyed by the frame
 * label keys and pairs them with one upload and one download method for the axis, while IsValid
 * reports the validity of the resonance filter parameter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Motor
{
    public class MotorFilterControl : AxisPage
    {
        private IContainer components;
        private GroupBox groupBoxReasFilterGroup;
        private Label labelFrame;
        private Label labelFreq1;
        private Label labelFreq2;
        private Label labelFreq3;
        private Label labelRange;
        private Label labelVelocity;
        private TextBox textBoxFrequency1;
        private TextBox textBoxFrequency2;
        private TextBox textBoxFrequency3;
        private TextBox textBoxRange1;
        private TextBox textBoxRange2;
        private TextBox textBoxRange3;
        private ValuePanel valuePanelMotorName;

        /// <summary>
        /// Only an explicit dispose (disposing true) releases the components container, which owns
        /// the group box created with it; the base class then finishes its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxReasFilterGroup = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.textBoxRange2 = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxFrequency2 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelFreq2 = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxRange1 = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxFrequency1 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelFreq1 = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxRange3 = new Zallevia.EditorSDK.Forms.TextBox();
            this.textBoxFrequency3 = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelFreq3 = new Zallevia.EditorSDK.Forms.Label();
            this.labelRange = new Zallevia.EditorSDK.Forms.Label();
            this.labelVelocity = new Zallevia.EditorSDK.Forms.Label();
            this.labelFrame = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelMotorName = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxReasFilterGroup.SuspendLayout();
           
            this.SuspendLayout();
            // 
            // groupBoxReasFilterGroup
            // 
            this.groupBoxReasFilterGroup.ComponentsEnabled = true;
            this.groupBoxReasFilterGroup.Controls.Add(this.textBoxRange2);
            this.groupBoxReasFilterGroup.Controls.Add(this.textBoxFrequency2);
            this.groupBoxReasFilterGroup.Controls.Add(this.labelFreq2);
            this.groupBoxReasFilterGroup.Controls.Add(this.textBoxRange1);
            this.groupBoxReasFilterGroup.Controls.Add(this.textBoxFrequency1);
            this.groupBoxReasFilterGroup.Controls.Add(this.labelFreq1);
            this.groupBoxReasFilterGroup.Controls.Add(this.textBoxRange3);
            this.groupBoxReasFilterGroup.Controls.Add(this.textBoxFrequency3);
            this.groupBoxReasFilterGroup.Controls.Add(this.labelFreq3);
            this.groupBoxReasFilterGroup.Controls.Add(this.labelRange);
            this.groupBoxReasFilterGroup.Controls.Add(this.labelVelocity);
            this.groupBoxReasFilterGroup.Controls.Add(this.labelFrame);
            this.groupBoxReasFilterGroup.Location = new System.Drawing.Point(8, 48);
            this.groupBoxReasFilterGroup.Name = "groupBoxReasFilterGroup";
            this.groupBoxReasFilterGroup.Size = new System.Drawing.Size(400, 130);
            this.groupBoxReasFilterGroup.TabIndex = 20;
            this.groupBoxReasFilterGroup.TabStop = false;
            this.groupBoxReasFilterGroup.Text = "groupBoxReasFilterGroup";
            this.groupBoxReasFilterGroup.TranslationKey = null;
            // 
            // textBoxRange2
            // 
            this.textBoxRange2.DisplayFormat.ReadOnly = false;
            this.textBoxRange2.EditFormat.ReadOnly = false;
            this.textBoxRange2.Location = new System.Drawing.Point(296, 72);
            this.textBoxRange2.Name = "textBoxRange2";
            this.textBoxRange2.Size = new System.Drawing.Size(56, 20);
            this.textBoxRange2.TabIndex = 3;
            this.textBoxRange2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRange2.ValueVarLink = null;
            // 
            // textBoxFrequency2
            // 
            this.textBoxFrequency2.DisplayFormat.ReadOnly = false;
            this.textBoxFrequency2.EditFormat.ReadOnly = false;
            this.textBoxFrequency2.Location = new System.Drawing.Point(160, 72);
            this.textBoxFrequency2.Name = "textBoxFrequency2";
            this.textBoxFrequency2.Size = new System.Drawing.Size(56, 20);
            this.textBoxFrequency2.TabIndex = 2;
            this.textBoxFrequency2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxFrequency2.ValueVarLink = null;
            // 
            // labelFreq2
            // 
            this.labelFreq2.DisplayFormat.ReadOnly = false;
            this.labelFreq2.Location = new System.Drawing.Point(16, 72);
            this.labelFreq2.Name = "labelFreq2";
            this.labelFreq2.Size = new System.Drawing.Size(144, 23);
            this.labelFreq2.TabIndex = 15;
            this.labelFreq2.Text = "labelFreq2";
            this.labelFreq2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFreq2.TextVarLink = null;
            // 
            // textBoxRange1
            // 
            this.textBoxRange1.DisplayFormat.ReadOnly = false;
            this.textBoxRange1.EditFormat.ReadOnly = false;
            this.textBoxRange1.Location = new System.Drawing.Point(296, 48);
            this.textBoxRange1.Name = "textBoxRange1";
            this.textBoxRange1.Size = new System.Drawing.Size(56, 20);
            this.textBoxRange1.TabIndex = 1;
            this.textBoxRange1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRange1.ValueVarLink = null;
            // 
            // textBoxFrequency1
            // 
            this.textBoxFrequency1.DisplayFormat.ReadOnly = false;
            this.textBoxFrequency1.EditFormat.ReadOnly = false;
            this.textBoxFrequency1.Location = new System.Drawing.Point(160, 48);
            this.textBoxFrequency1.Name = "textBoxFrequency1";
            this.textBoxFrequency1.Size = new System.Drawing.Size(56, 20);
            this.textBoxFrequency1.TabIndex = 0;
            this.textBoxFrequency1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxFrequency1.ValueVarLink = null;
            // 
            // labelFreq1
            // 
            this.labelFreq1.DisplayFormat.ReadOnly = false;
            this.labelFreq1.Location = new System.Drawing.Point(16, 48);
            this.labelFreq1.Name = "labelFreq1";
            this.labelFreq1.Size = new System.Drawing.Size(144, 23);
            this.labelFreq1.TabIndex = 12;
            this.labelFreq1.Text = "labelFreq1";
            this.labelFreq1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFreq1.TextVarLink = null;
            // 
            // textBoxRange3
            // 
            this.textBoxRange3.DisplayFormat.ReadOnly = false;
            this.textBoxRange3.EditFormat.ReadOnly = false;
            this.textBoxRange3.Location = new System.Drawing.Point(296, 96);
            this.textBoxRange3.Name = "textBoxRange3";
            this.textBoxRange3.Size = new System.Drawing.Size(56, 20);
            this.textBoxRange3.TabIndex = 5;
            this.textBoxRange3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxRange3.ValueVarLink = null;            
            // 
            // textBoxFrequency3
            // 
            this.textBoxFrequency3.DisplayFormat.ReadOnly = false;
            this.textBoxFrequency3.EditFormat.ReadOnly = false;
            this.textBoxFrequency3.Location = new System.Drawing.Point(160, 96);
            this.textBoxFrequency3.Name = "textBoxFrequency3";
            this.textBoxFrequency3.Size = new System.Drawing.Size(56, 20);
            this.textBoxFrequency3.TabIndex = 4;
            this.textBoxFrequency3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxFrequency3.ValueVarLink = null;
            // 
            // labelFreq3
            // 
            this.labelFreq3.DisplayFormat.ReadOnly = false;
            this.labelFreq3.Location = new System.Drawing.Point(16, 96);
            this.labelFreq3.Name = "labelFreq3";
            this.labelFreq3.Size = new System.Drawing.Size(144, 23);
            this.labelFreq3.TabIndex = 9;
            this.labelFreq3.Text = "labelFreq3";
            this.labelFreq3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelFreq3.TextVarLink = null;
            // 
            // labelRange
            // 
            this.labelRange.DisplayFormat.ReadOnly = false;
            this.labelRange.Location = new System.Drawing.Point(264, 24);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(128, 15);
            this.labelRange.TabIndex = 8;
            this.labelRange.Text = "labelRange";
            this.labelRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRange.TextVarLink = null;
            // 
            // labelVelocity
            // 
            this.labelVelocity.DisplayFormat.ReadOnly = false;
            this.labelVelocity.Location = new System.Drawing.Point(120, 24);
            this.labelVelocity.Name = "labelVelocity";
            this.labelVelocity.Size = new System.Drawing.Size(135, 15);
            this.labelVelocity.TabIndex = 4;
            this.labelVelocity.Text = "labelFreq";
            this.labelVelocity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelVelocity.TextVarLink = null;
            //
            // labelFrame
            //
            this.labelFrame.DisplayFormat.ReadOnly = false;
            this.labelFrame.Location = new System.Drawing.Point(10, 24);
            this.labelFrame.Name = "labelFrame";
            this.labelFrame.Size = new System.Drawing.Size(90, 15);
            this.labelFrame.TabIndex = 3;
            this.labelFrame.Text = "labelFrame";
            this.labelFrame.TextVarLink = null;
            // 
            // valuePanelMotorName
            // 
            this.valuePanelMotorName.Command = null;
            this.valuePanelMotorName.DisplayFormat.ReadOnly = false;
            this.valuePanelMotorName.Editable = false;
            this.valuePanelMotorName.EditFormat.ReadOnly = false;
            this.valuePanelMotorName.LabelText = "valuePanelMotorName";
            this.valuePanelMotorName.LabelWidth = 144;
            this.valuePanelMotorName.LinkedVar = null;
            this.valuePanelMotorName.Location = new System.Drawing.Point(16, 16);
            this.valuePanelMotorName.MaxValue = 0;
            this.valuePanelMotorName.MinValue = 0;
            this.valuePanelMotorName.Name = "valuePanelMotorName";
            this.valuePanelMotorName.ShowUnit = false;
            this.valuePanelMotorName.Size = new System.Drawing.Size(392, 24);
            this.valuePanelMotorName.TabIndex = 10;
            this.valuePanelMotorName.TabStop = false;
            this.valuePanelMotorName.UnitWidth = 40;
            this.valuePanelMotorName.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelMotorName.ValueText = "";
            this.valuePanelMotorName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelMotorName.ValueTranslate = false;
            // 
            // MotorFilterControl
            // 
            this.Controls.Add(this.valuePanelMotorName);
            this.Controls.Add(this.groupBoxReasFilterGroup);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "MotorFilterControl";
            this.Size = new System.Drawing.Size(1424, 705);
            this.groupBoxReasFilterGroup.ResumeLayout(false);
            this.groupBoxReasFilterGroup.PerformLayout();
 
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds the controls only, so translation keys, bookmarks and the page configuration stay
        /// unset.
        /// </summary>
        public MotorFilterControl()
        {
            InitializeComponent();
        }

        public MotorFilterControl(AxisPageConfiguration configuration)
            : base(configuration)
        {
            InitializeComponent();
            // SetTranslationKeys has to come before SetBookmarks, because the bookmarks copy label
            // translation keys and would otherwise copy keys that are not yet assigned.
            SetTranslationKeys();
            SetBookmarks();
        }

        #region AxisPage-Member

        public override Zallevia.TORNETOR.PlugInBase.Drives.Communication.CommunicationAdapter CommunicationAdapter
        {
            // Each call builds a new adapter with fresh sync units. Each range box reuses its
            // row's frequency label key, so frame 2's frequency unit and range unit both carry
            // labelFreq2's key. The ArrayList is turned into a typed SynchronisationUnit array for
            // the adapter.
            get
            {
                // Synchro-Objekte herstellen
                ArrayList syncUnits = new ArrayList
                {
                    new SyncUnitFrequency(labelFreq1.TranslationKey, textBoxFrequency1),
                    new SyncUnitFrequency(labelFreq2.TranslationKey, textBoxFrequency2),
                    new SyncUnitFrequency(labelFreq3.TranslationKey, textBoxFrequency3),
                    new SyncUnitFrequency(labelFreq1.TranslationKey, textBoxRange1),
                    new SyncUnitFrequency(labelFreq2.TranslationKey, textBoxRange2),
                    new SyncUnitFrequency(labelFreq3.TranslationKey, textBoxRange3)
                };

                // The page is read and written through a single upload method and a single
                // download method, both looked up for this axis index.
                return new AxisCommunicationAdapter(
            AxisIndex,
            Translations.TreeViewMotor.ID,
            new string[] {
                    CommunicationMethodsManager.GetMethodUploadPageClosedLoopStepperMode(
                        AxisIndex )
            },
            new string[] {
                    CommunicationMethodsManager.
                        GetMethodDownloadPageClosedLoopStepperMode(
                        AxisIndex )
            },
            (SynchronisationUnit[])syncUnits.ToArray( typeof( SynchronisationUnit )
                        )
            );

            }
        }

        /// <summary>
        /// The page counts as valid exactly when the resonance filter parameter's variable is
        /// marked valid.
        /// </summary>
        public override bool IsValid()
        {
            return Params.Cmmx.Axis.Motor.ResonanceFilter.GetVar().Valid;
        }

        /// <summary>
        /// The base initialisation runs first, then the controls are linked to parameters.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // The motor description is display-only here, since InitializeComponent makes this
            // panel non-editable.
            valuePanelMotorName.ValueVarLink =
            Params.Cmmx.Axis.Configuration.Motor.Description;

            textBoxFrequency3.ValueVarLink =
              Params.Cmmx.Axis.Motor.ResonanceFilter.Frame3.Frequency;
            textBoxRange3.ValueVarLink =
              Params.Cmmx.Axis.Motor.ResonanceFilter.Frame3.Range;

            textBoxRange2.ValueVarLink =
              Params.Cmmx.Axis.Motor.ResonanceFilter.Frame2.Range;
            textBoxRange1.ValueVarLink =
              Params.Cmmx.Axis.Motor.ResonanceFilter.Frame1.Range;
            textBoxFrequency1.ValueVarLink =
              Params.Cmmx.Axis.Motor.ResonanceFilter.Frame1.Frequency;
            textBoxFrequency2.ValueVarLink =
              Params.Cmmx.Axis.Motor.ResonanceFilter.Frame2.Frequency;


            // All six boxes get the axis velocity unit, the range boxes included, so ranges are
            // shown and entered in the same unit as the frequencies.
            textBoxFrequency3.UnitType =
            UnitTypeManager.GetVelocityUnitType( AxisIndex );
            textBoxRange3.UnitType =
            UnitTypeManager.GetVelocityUnitType( AxisIndex );

            textBoxRange2.UnitType =
            UnitTypeManager.GetVelocityUnitType( AxisIndex );
            textBoxRange1.UnitType =
            UnitTypeManager.GetVelocityUnitType( AxisIndex );
            textBoxFrequency1.UnitType =
            UnitTypeManager.GetVelocityUnitType( AxisIndex );
            textBoxFrequency2.UnitType =
            UnitTypeManager.GetVelocityUnitType( AxisIndex );
        }

        protected void SetTranslationKeys()
        {
            groupBoxReasFilterGroup.TranslationKey = Translations.MotorFilterResonanceFilter.ID;
            labelRange.TranslationKey = Translations.MotorFilterRange.ID;
            labelVelocity.TranslationKey = Translations.MotorFilterVelocity.ID;
            labelFrame.TranslationKey = Translations.MotorFilterFrameNo.ID;
            valuePanelMotorName.LabelTranslationKey = Translations.MotorMotorType.ID;

            labelFreq1.TranslationKey = Translations.MotorFilterVelocity1.ID;
            labelFreq2.TranslationKey = Translations.MotorFilterVelocity2.ID;
            labelFreq3.TranslationKey = Translations.MotorFilterVelocity3.ID;
        }

        /// <summary>
        /// The help file is named after the runtime type. The two boxes of a frame share that frame
        /// label's key as their bookmark, and the motor panel uses its own label key.
        /// </summary>
        protected void SetBookmarks()
        {
            HelpInfo.HelpFile = GetType().Name;

            valuePanelMotorName.HelpInfo.Bookmark = valuePanelMotorName.LabelTranslationKey;
            textBoxFrequency3.HelpInfo.Bookmark = labelFreq3.TranslationKey;
            textBoxRange3.HelpInfo.Bookmark = labelFreq3.TranslationKey;
            textBoxRange2.HelpInfo.Bookmark = labelFreq2.TranslationKey;
            textBoxRange1.HelpInfo.Bookmark = labelFreq1.TranslationKey;
            textBoxFrequency1.HelpInfo.Bookmark = labelFreq1.TranslationKey;
            textBoxFrequency2.HelpInfo.Bookmark = labelFreq2.TranslationKey;
        }
        #endregion
    }
}
