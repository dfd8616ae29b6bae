/*
 * Provides an editor page for a drive's position trigger settings: four trigger columns, four
 * position switch rows and four rotor position switch rows, each bound by a zero-based index. The
 * constructor builds the layout and then names the help file. The page hooks then assign indices,
 * unit types and translation keys. OnSelection enables or disables the cam switch parts according
 * to whether the cam function is in use. The same parameter tree under
 * Controller.IOConfiguration.PositionTrigger feeds the upload/download adapter, the validity check
 * and the copy/paste pair, which must stay in step over the same variable names.
 */
using System.Collections;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Drives.Protocol.CMMPAS;
using Zallevia.TORNETOR.PlugInBase.Drives.Protocol.CMMPAS.CIFVarsT;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller
{
	/// <summary>
	/// Position trigger panel
	/// </summary>
	public class PositionTriggerPanel : CmmpAsMainPage
	{
		private System.Windows.Forms.GroupBox groupBoxSeperator1;
		/// <summary>
		/// The four trigger controls stand as vertical columns 24 wide and 304 high, at x = 8, 40,
		/// 72 and 104, each under a numbered label at y = 24.
		/// </summary>
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionTriggerControl positionTrigger1;
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionTriggerControl positionTrigger2;
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionTriggerControl positionTrigger3;
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionTriggerControl positionTrigger4;
		/// <summary>
		/// The position switch rows are 480 wide and sit at y = 40, 64, 88 and 112, above the first
		/// separator line at y = 138.
		/// </summary>
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionSwitchControl positionSwitch1;
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionSwitchControl positionSwitch2;
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionSwitchControl positionSwitch3;
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionSwitchControl positionSwitch4;
		/// <summary>
		/// Declared from 4 down to 1, but laid out top to bottom from 1 at y = 144 to 4 at y = 216,
		/// above the second separator at y = 242.
		/// </summary>
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.RotorPositionSwitchControl rotorPositionSwitch4;
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.RotorPositionSwitchControl rotorPositionSwitch3;
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.RotorPositionSwitchControl rotorPositionSwitch2;
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.RotorPositionSwitchControl rotorPositionSwitch1;
		private Label labelPositionTrigger;
		private Label labelPositionTrigger1;
		private Label labelPositionTrigger2;
		private Label labelPositionTrigger3;
		private Label labelPositionTrigger4;
		private Label labelActivate;
		private Label labelLow;
		private Label labelHigh;
		private System.Windows.Forms.GroupBox groupBoxSeperator2;
		/// <summary>
		/// The cam switch labels fill the rows at y = 248 to 320, beside the lower part of the tall
		/// trigger columns.
		/// </summary>
		private Label labelCamSwitch1;
		private Label labelCamSwitch2;
		private Label labelCamSwitch3;
		private Label labelCamSwitch4;
		private Label labelTriggerThreshold;
		/// <summary>
		/// Creates and places every control between SuspendLayout and ResumeLayout(false). Command
		/// and LinkedVar are left null and no Index is set, so the controls are not yet bound to
		/// any drive variable. This method also sets HelpInfo.HelpFile to null.
		/// </summary>
		private void InitializeComponent()
		{
			this.positionTrigger1 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionTriggerControl();
			this.positionTrigger2 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionTriggerControl();
			this.positionTrigger3 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionTriggerControl();
			this.positionTrigger4 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionTriggerControl();
			this.positionSwitch1 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionSwitchControl();
			this.positionSwitch2 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionSwitchControl();
			this.positionSwitch3 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionSwitchControl();
			this.positionSwitch4 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.PositionSwitchControl();
			this.rotorPositionSwitch4 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.RotorPositionSwitchControl();
			this.rotorPositionSwitch3 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.RotorPositionSwitchControl();
			this.rotorPositionSwitch2 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.RotorPositionSwitchControl();
			this.rotorPositionSwitch1 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.RotorPositionSwitchControl();
			this.groupBoxSeperator1 = new System.Windows.Forms.GroupBox();
			this.labelPositionTrigger = new Zallevia.EditorSDK.Forms.Label();
			this.labelPositionTrigger1 = new Zallevia.EditorSDK.Forms.Label();
			this.labelPositionTrigger2 = new Zallevia.EditorSDK.Forms.Label();
			this.labelPositionTrigger3 = new Zallevia.EditorSDK.Forms.Label();
			this.labelPositionTrigger4 = new Zallevia.EditorSDK.Forms.Label();
			this.labelActivate = new Zallevia.EditorSDK.Forms.Label();
			this.labelTriggerThreshold = new Zallevia.EditorSDK.Forms.Label();
			this.labelLow = new Zallevia.EditorSDK.Forms.Label();
			this.labelHigh = new Zallevia.EditorSDK.Forms.Label();
			this.groupBoxSeperator2 = new System.Windows.Forms.GroupBox();
			this.labelCamSwitch1 = new Zallevia.EditorSDK.Forms.Label();
			this.labelCamSwitch2 = new Zallevia.EditorSDK.Forms.Label();
			this.labelCamSwitch3 = new Zallevia.EditorSDK.Forms.Label();
			this.labelCamSwitch4 = new Zallevia.EditorSDK.Forms.Label();
			this.SuspendLayout();
			//
			// positionTrigger1
			//
			this.positionTrigger1.Command = null;
			this.positionTrigger1.LinkedVar = null;
			this.positionTrigger1.Location = new System.Drawing.Point(8, 40);
			this.positionTrigger1.Name = "positionTrigger1";
			this.positionTrigger1.Size = new System.Drawing.Size(24, 304);
			this.positionTrigger1.TabIndex = 0;
			//
			// positionTrigger2
			//
			this.positionTrigger2.Command = null;
			this.positionTrigger2.LinkedVar = null;
			this.positionTrigger2.Location = new System.Drawing.Point(40, 40);
			this.positionTrigger2.Name = "positionTrigger2";
			this.positionTrigger2.Size = new System.Drawing.Size(24, 304);
			this.positionTrigger2.TabIndex = 1;
			//
			// positionTrigger3
			//
			this.positionTrigger3.Command = null;
			this.positionTrigger3.LinkedVar = null;
			this.positionTrigger3.Location = new System.Drawing.Point(72, 40);
			this.positionTrigger3.Name = "positionTrigger3";
			this.positionTrigger3.Size = new System.Drawing.Size(24, 304);
			this.positionTrigger3.TabIndex = 2;
			//
			// positionTrigger4
			//
			this.positionTrigger4.Command = null;
			this.positionTrigger4.LinkedVar = null;
			this.positionTrigger4.Location = new System.Drawing.Point(104, 40);
			this.positionTrigger4.Name = "positionTrigger4";
			this.positionTrigger4.Size = new System.Drawing.Size(24, 304);
			this.positionTrigger4.TabIndex = 3;
			//
			// positionSwitch1
			//
			this.positionSwitch1.Command = null;
			this.positionSwitch1.LinkedVar = null;
			this.positionSwitch1.Location = new System.Drawing.Point(152, 40);
			this.positionSwitch1.Name = "positionSwitch1";
			this.positionSwitch1.Size = new System.Drawing.Size(480, 24);
			this.positionSwitch1.TabIndex = 4;
			//
			// positionSwitch2
			//
			this.positionSwitch2.Command = null;
			this.positionSwitch2.LinkedVar = null;
			this.positionSwitch2.Location = new System.Drawing.Point(152, 64);
			this.positionSwitch2.Name = "positionSwitch2";
			this.positionSwitch2.Size = new System.Drawing.Size(480, 24);
			this.positionSwitch2.TabIndex = 5;
			//
			// positionSwitch3
			//
			this.positionSwitch3.Command = null;
			this.positionSwitch3.LinkedVar = null;
			this.positionSwitch3.Location = new System.Drawing.Point(152, 88);
			this.positionSwitch3.Name = "positionSwitch3";
			this.positionSwitch3.Size = new System.Drawing.Size(480, 24);
			this.positionSwitch3.TabIndex = 6;
			//
			// positionSwitch4
			//
			this.positionSwitch4.Command = null;
			this.positionSwitch4.LinkedVar = null;
			this.positionSwitch4.Location = new System.Drawing.Point(152, 112);
			this.positionSwitch4.Name = "positionSwitch4";
			this.positionSwitch4.Size = new System.Drawing.Size(480, 24);
			this.positionSwitch4.TabIndex = 7;
			//
			// rotorPositionSwitch4
			//
			this.rotorPositionSwitch4.Command = null;
			this.rotorPositionSwitch4.LinkedVar = null;
			this.rotorPositionSwitch4.Location = new System.Drawing.Point(152, 216);
			this.rotorPositionSwitch4.Name = "rotorPositionSwitch4";
			this.rotorPositionSwitch4.Size = new System.Drawing.Size(480, 24);
			this.rotorPositionSwitch4.TabIndex = 11;
			//
			// rotorPositionSwitch3
			//
			this.rotorPositionSwitch3.Command = null;
			this.rotorPositionSwitch3.LinkedVar = null;
			this.rotorPositionSwitch3.Location = new System.Drawing.Point(152, 192);
			this.rotorPositionSwitch3.Name = "rotorPositionSwitch3";
			this.rotorPositionSwitch3.Size = new System.Drawing.Size(480, 24);
			this.rotorPositionSwitch3.TabIndex = 10;
			//
			// rotorPositionSwitch2
			//
			this.rotorPositionSwitch2.Command = null;
			this.rotorPositionSwitch2.LinkedVar = null;
			this.rotorPositionSwitch2.Location = new System.Drawing.Point(152, 168);
			this.rotorPositionSwitch2.Name = "rotorPositionSwitch2";
			this.rotorPositionSwitch2.Size = new System.Drawing.Size(480, 24);
			this.rotorPositionSwitch2.TabIndex = 9;
			//
			// rotorPositionSwitch1
			//
			this.rotorPositionSwitch1.Command = null;
			this.rotorPositionSwitch1.LinkedVar = null;
			this.rotorPositionSwitch1.Location = new System.Drawing.Point(152, 144);
			this.rotorPositionSwitch1.Name = "rotorPositionSwitch1";
			this.rotorPositionSwitch1.Size = new System.Drawing.Size(480, 24);
			this.rotorPositionSwitch1.TabIndex = 8;
			//
			// groupBoxSeperator1
			//
			this.groupBoxSeperator1.Location = new System.Drawing.Point(8, 138);
			this.groupBoxSeperator1.Name = "groupBoxSeperator1";
			this.groupBoxSeperator1.Size = new System.Drawing.Size(616, 2);
			this.groupBoxSeperator1.TabIndex = 23;
			this.groupBoxSeperator1.TabStop = false;
			//
			// labelPositionTrigger
			//
			this.labelPositionTrigger.Location = new System.Drawing.Point(8, 8);
			this.labelPositionTrigger.Name = "labelPositionTrigger";
			this.labelPositionTrigger.TabIndex = 24;
			this.labelPositionTrigger.Text = "labelPositionTrigger";
			this.labelPositionTrigger.TextVarLink = null;
			//
			// labelPositionTrigger1
			//
			this.labelPositionTrigger1.Location = new System.Drawing.Point(8, 24);
			this.labelPositionTrigger1.Name = "labelPositionTrigger1";
			this.labelPositionTrigger1.Size = new System.Drawing.Size(24, 23);
			this.labelPositionTrigger1.TabIndex = 25;
			this.labelPositionTrigger1.Text = "labelPositionTrigger1";
			this.labelPositionTrigger1.TextVarLink = null;
			//
			// labelPositionTrigger2
			//
			this.labelPositionTrigger2.Location = new System.Drawing.Point(40, 24);
			this.labelPositionTrigger2.Name = "labelPositionTrigger2";
			this.labelPositionTrigger2.Size = new System.Drawing.Size(24, 23);
			this.labelPositionTrigger2.TabIndex = 26;
			this.labelPositionTrigger2.Text = "labelPositionTrigger2";
			this.labelPositionTrigger2.TextVarLink = null;
			//
			// labelPositionTrigger3
			//
			this.labelPositionTrigger3.Location = new System.Drawing.Point(72, 24);
			this.labelPositionTrigger3.Name = "labelPositionTrigger3";
			this.labelPositionTrigger3.Size = new System.Drawing.Size(24, 23);
			this.labelPositionTrigger3.TabIndex = 27;
			this.labelPositionTrigger3.Text = "labelPositionTrigger3";
			this.labelPositionTrigger3.TextVarLink = null;
			//
			// labelPositionTrigger4
			//
			this.labelPositionTrigger4.Location = new System.Drawing.Point(104, 24);
			this.labelPositionTrigger4.Name = "labelPositionTrigger4";
			this.labelPositionTrigger4.Size = new System.Drawing.Size(24, 23);
			this.labelPositionTrigger4.TabIndex = 28;
			this.labelPositionTrigger4.Text = "labelPositionTrigger4";
			this.labelPositionTrigger4.TextVarLink = null;
			//
			// labelActivate
			//
			this.labelActivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelActivate.Location = new System.Drawing.Point(152, 24);
			this.labelActivate.Name = "labelActivate";
			this.labelActivate.TabIndex = 29;
			this.labelActivate.Text = "labelActivate";
			this.labelActivate.TextVarLink = null;
			//
			// labelTriggerThreshold
			//
			this.labelTriggerThreshold.Location = new System.Drawing.Point(312, 8);
			this.labelTriggerThreshold.Name = "labelTriggerThreshold";
			this.labelTriggerThreshold.TabIndex = 30;
			this.labelTriggerThreshold.Text = "labelTriggerThreshold";
			this.labelTriggerThreshold.TextVarLink = null;
			//
			// labelLow
			//
			this.labelLow.Location = new System.Drawing.Point(312, 24);
			this.labelLow.Name = "labelLow";
			this.labelLow.TabIndex = 31;
			this.labelLow.Text = "labelLow";
			this.labelLow.TextVarLink = null;
			//
			// labelHigh
			//
			this.labelHigh.Location = new System.Drawing.Point(390, 24);
			this.labelHigh.Name = "labelHigh";
			this.labelHigh.TabIndex = 32;
			this.labelHigh.Text = "labelHigh";
			this.labelHigh.TextVarLink = null;
			//
			// groupBoxSeperator2
			//
			this.groupBoxSeperator2.Location = new System.Drawing.Point(8, 242);
			this.groupBoxSeperator2.Name = "groupBoxSeperator2";
			this.groupBoxSeperator2.Size = new System.Drawing.Size(616, 2);
			this.groupBoxSeperator2.TabIndex = 33;
			this.groupBoxSeperator2.TabStop = false;
			//
			// labelCamSwitch1
			//
			this.labelCamSwitch1.Location = new System.Drawing.Point(152, 248);
			this.labelCamSwitch1.Name = "labelCamSwitch1";
			this.labelCamSwitch1.Size = new System.Drawing.Size(150, 24);
			this.labelCamSwitch1.TabIndex = 34;
			this.labelCamSwitch1.Text = "labelCamSwitch1";
			this.labelCamSwitch1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelCamSwitch1.TextVarLink = null;
			//
			// labelCamSwitch2
			//
			this.labelCamSwitch2.Location = new System.Drawing.Point(152, 272);
			this.labelCamSwitch2.Name = "labelCamSwitch2";
			this.labelCamSwitch2.Size = new System.Drawing.Size(150, 24);
			this.labelCamSwitch2.TabIndex = 35;
			this.labelCamSwitch2.Text = "labelCamSwitch2";
			this.labelCamSwitch2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelCamSwitch2.TextVarLink = null;
			//
			// labelCamSwitch3
			//
			this.labelCamSwitch3.Location = new System.Drawing.Point(152, 296);
			this.labelCamSwitch3.Name = "labelCamSwitch3";
			this.labelCamSwitch3.Size = new System.Drawing.Size(150, 24);
			this.labelCamSwitch3.TabIndex = 36;
			this.labelCamSwitch3.Text = "labelCamSwitch3";
			this.labelCamSwitch3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelCamSwitch3.TextVarLink = null;
			//
			// labelCamSwitch4
			//
			this.labelCamSwitch4.Location = new System.Drawing.Point(152, 320);
			this.labelCamSwitch4.Name = "labelCamSwitch4";
			this.labelCamSwitch4.Size = new System.Drawing.Size(150, 24);
			this.labelCamSwitch4.TabIndex = 37;
			this.labelCamSwitch4.Text = "labelCamSwitch4";
			this.labelCamSwitch4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelCamSwitch4.TextVarLink = null;
			//
			// PositionTriggerPanel
			//
			this.Controls.Add(this.labelCamSwitch4);
			this.Controls.Add(this.labelCamSwitch3);
			this.Controls.Add(this.labelCamSwitch2);
			this.Controls.Add(this.labelCamSwitch1);
			this.Controls.Add(this.groupBoxSeperator2);
			this.Controls.Add(this.groupBoxSeperator1);
			this.Controls.Add(this.rotorPositionSwitch4);
			this.Controls.Add(this.rotorPositionSwitch3);
			this.Controls.Add(this.rotorPositionSwitch2);
			this.Controls.Add(this.rotorPositionSwitch1);
			this.Controls.Add(this.positionSwitch4);
			this.Controls.Add(this.positionSwitch3);
			this.Controls.Add(this.positionSwitch2);
			this.Controls.Add(this.positionSwitch1);
			this.Controls.Add(this.positionTrigger4);
			this.Controls.Add(this.positionTrigger3);
			this.Controls.Add(this.positionTrigger2);
			this.Controls.Add(this.positionTrigger1);
			this.Controls.Add(this.labelPositionTrigger1);
			this.Controls.Add(this.labelPositionTrigger4);
			this.Controls.Add(this.labelPositionTrigger3);
			this.Controls.Add(this.labelPositionTrigger2);
			this.Controls.Add(this.labelPositionTrigger);
			this.Controls.Add(this.labelActivate);
			this.Controls.Add(this.labelHigh);
			this.Controls.Add(this.labelLow);
			this.Controls.Add(this.labelTriggerThreshold);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "PositionTriggerPanel";
			this.Size = new System.Drawing.Size(1173, 764);
			this.ResumeLayout(false);
		}

		public PositionTriggerPanel()
		{
			// This must run before the next line, because InitializeComponent sets HelpFile to
			// null and would overwrite any value assigned earlier.
			InitializeComponent();

			// The help file is keyed by the runtime type name, so it is "PositionTriggerPanel"
			// unless a subclass is instantiated.
			HelpInfo.HelpFile = GetType().Name;
		}

		protected override void InitSP()
		{
			// Runs the base initialisation first, then binds each control to its slot.
			base.InitSP();

			// Each group of four uses indices 0 to 3. These are the same indices the
			// synchronisation units receive in CommunicationAdapter, so control n and adapter n
			// address the same trigger or switch.
			positionTrigger1.Index = 0;
			positionTrigger2.Index = 1;
			positionTrigger3.Index = 2;
			positionTrigger4.Index = 3;
			positionSwitch1.Index = 0;
			positionSwitch2.Index = 1;
			positionSwitch3.Index = 2;
			positionSwitch4.Index = 3;
			rotorPositionSwitch1.Index = 0;
			rotorPositionSwitch2.Index = 1;
			rotorPositionSwitch3.Index = 2;
			rotorPositionSwitch4.Index = 3;
		}

		protected override void SetupUnitTypes()
		{
			// The linear position switches are shown in position units, while the rotor position
			// switches below use degrees.
			positionSwitch1.UnitType = "Position";
			positionSwitch2.UnitType = "Position";
			positionSwitch3.UnitType = "Position";
			positionSwitch4.UnitType = "Position";
			rotorPositionSwitch4.UnitType = "Degree";
			rotorPositionSwitch3.UnitType = "Degree";
			rotorPositionSwitch2.UnitType = "Degree";
			rotorPositionSwitch1.UnitType = "Degree";
		}

		protected override void SetupTranslations()
		{
			// Each label receives a translation ID rather than text, so the designer strings such
			// as "labelLow" are only placeholders until the translation is applied.
			labelPositionTrigger.TranslationKey = Translations.IOConfigurationPositionTriggerPositionTriggerLabel.ID;
			labelPositionTrigger1.TranslationKey = Translations.IOConfigurationPositionTriggerPositionTrigger1Label.ID;
			labelPositionTrigger2.TranslationKey = Translations.IOConfigurationPositionTriggerPositionTrigger2Label.ID;
			labelPositionTrigger3.TranslationKey = Translations.IOConfigurationPositionTriggerPositionTrigger3Label.ID;
			labelPositionTrigger4.TranslationKey = Translations.IOConfigurationPositionTriggerPositionTrigger4Label.ID;

			labelCamSwitch1.TranslationKey = Translations.IOConfigurationPositionTriggerCamSwitch1.ID;
			labelCamSwitch2.TranslationKey = Translations.IOConfigurationPositionTriggerCamSwitch2.ID;
			labelCamSwitch3.TranslationKey = Translations.IOConfigurationPositionTriggerCamSwitch3.ID;
			labelCamSwitch4.TranslationKey = Translations.IOConfigurationPositionTriggerCamSwitch4.ID;

			labelActivate.TranslationKey = Translations.IOConfigurationPositionTriggerActivateLabel.ID;
			labelLow.TranslationKey = Translations.IOConfigurationPositionTriggerLowLabel.ID;
			labelHigh.TranslationKey = Translations.IOConfigurationPositionTriggerHighLabel.ID;
			labelTriggerThreshold.TranslationKey = Translations.IOConfigurationPositionTriggerActivateLabel.ID;
		}

		public override void OnSelection()
		{
			base.OnSelection();

			// The cam switch state is read from the operation mode data on every selection, so a
			// mode change made on another page shows up the next time this page is opened.
			bool isCamSwitchInOperationMode = Params.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.Value;
			labelCamSwitch1.Enabled = isCamSwitchInOperationMode;
			labelCamSwitch2.Enabled = isCamSwitchInOperationMode;
			labelCamSwitch3.Enabled = isCamSwitchInOperationMode;
			labelCamSwitch4.Enabled = isCamSwitchInOperationMode;

			// Unlike Index, the cam switch number passed here is one-based: trigger 1 at index 0
			// gets cam switch 1.
			positionTrigger1.SetCamSwitch(1, isCamSwitchInOperationMode);
			positionTrigger2.SetCamSwitch(2, isCamSwitchInOperationMode);
			positionTrigger3.SetCamSwitch(3, isCamSwitchInOperationMode);
			positionTrigger4.SetCamSwitch(4, isCamSwitchInOperationMode);
		}

		public override CommunicationAdapter CommunicationAdapter
		{
			// A new adapter with twelve fresh synchronisation units is built on every read of this
			// property. Each unit gets the shared Params, a translation ID for its display name
			// and an index from 0 to 3.
			get
			{
				ArrayList adapters = new ArrayList();

				adapters.Add(new SynchronizationUnitPositionTrigger(Params, Translations.IOConfigurationPositionTriggerPositionTrigger1.ID, 0));
				adapters.Add(new SynchronizationUnitPositionTrigger(Params, Translations.IOConfigurationPositionTriggerPositionTrigger2.ID, 1));
				adapters.Add(new SynchronizationUnitPositionTrigger(Params, Translations.IOConfigurationPositionTriggerPositionTrigger3.ID, 2));
				adapters.Add(new SynchronizationUnitPositionTrigger(Params, Translations.IOConfigurationPositionTriggerPositionTrigger4.ID, 3));
				adapters.Add(new SynchronizationUnitPositionSwitch(Params, Translations.IOConfigurationPositionTriggerPositionSwitch1.ID, 0));
				adapters.Add(new SynchronizationUnitPositionSwitch(Params, Translations.IOConfigurationPositionTriggerPositionSwitch2.ID, 1));
				adapters.Add(new SynchronizationUnitPositionSwitch(Params, Translations.IOConfigurationPositionTriggerPositionSwitch3.ID, 2));
				adapters.Add(new SynchronizationUnitPositionSwitch(Params, Translations.IOConfigurationPositionTriggerPositionSwitch4.ID, 3));
				adapters.Add(new SynchronizationUnitRotorPositionSwitch(Params, Translations.IOConfigurationPositionTriggerRotorPositionSwitch1.ID, 0));
				adapters.Add(new SynchronizationUnitRotorPositionSwitch(Params, Translations.IOConfigurationPositionTriggerRotorPositionSwitch2.ID, 1));
				adapters.Add(new SynchronizationUnitRotorPositionSwitch(Params, Translations.IOConfigurationPositionTriggerRotorPositionSwitch3.ID, 2));
				adapters.Add(new SynchronizationUnitRotorPositionSwitch(Params, Translations.IOConfigurationPositionTriggerRotorPositionSwitch4.ID, 3));

				// The untyped ArrayList is converted to a SynchronisationUnit array. The tree view
				// entry and the single upload and download page names identify this page to the
				// communication layer.
				return new CommunicationAdapter(Translations.TreeViewPositionTrigger.ID, new[] { "UploadPagePositionTrigger", }, new[] { "DownloadPagePositionTrigger" }, (SynchronisationUnit[])adapters.ToArray(typeof(SynchronisationUnit)));
			}
		}

		public override bool IsValid()
		{
			// Validity is taken from the whole PositionTrigger variable, not from the individual
			// switches or triggers.
			return Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.GetVar().Valid;
		}

		public override CopyPasteVariable[] GetCopyVariables()
		{
			// Collects every editable value as a full name and string pair. For each trigger it
			// takes its per-switch items and two cam switch values, then four fields for each
			// position switch and four for each rotor position switch. With four of each, the
			// switch groups add 16 + 16 entries.
			ArrayList destination = new ArrayList();
			foreach (CMMPASVarsT.ITypePositionTriggerT trigger in Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers.GetVar())
			{
				foreach (CMMPASVarsT.TypePositionTriggerT.PositionSwitchesT.ItemT positionSwitch in trigger.PositionSwitches.GetVar())
					destination.Add(new CopyPasteVariable(positionSwitch.FullName, positionSwitch.Value.ToString()));
				foreach (CMMPASVarsT.TypePositionTriggerT.RotorPositionSwitchesT.ItemT rotorPositionSwitch in trigger.RotorPositionSwitches.GetVar())
					destination.Add(new CopyPasteVariable(rotorPositionSwitch.FullName, rotorPositionSwitch.Value.ToString()));
				destination.Add(new CopyPasteVariable(trigger.CamSwitchActive.FullName, trigger.CamSwitchActive.Value.ToString()));
				destination.Add(new CopyPasteVariable(trigger.CamSwitchActiveValue.FullName, trigger.CamSwitchActiveValue.Value.ToString()));
			}
			foreach (CMMPASVarsT.ITypePositionSwitchT positionSwitch in Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches.GetVar())
			{
				destination.Add(new CopyPasteVariable(positionSwitch.Active.FullName, positionSwitch.Active.Value.ToString()));
				destination.Add(new CopyPasteVariable(positionSwitch.Low.FullName, positionSwitch.Low.Value.ToString()));
				destination.Add(new CopyPasteVariable(positionSwitch.High.FullName, positionSwitch.High.Value.ToString()));
				destination.Add(new CopyPasteVariable(positionSwitch.InvertSignal.FullName, positionSwitch.InvertSignal.Value.ToString()));
			}
			foreach (CMMPASVarsT.ITypeRotorPositionSwitchT rotorPositionSwitch in Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches.GetVar())
			{
				destination.Add(new CopyPasteVariable(rotorPositionSwitch.Active.FullName, rotorPositionSwitch.Active.Value.ToString()));
				destination.Add(new CopyPasteVariable(rotorPositionSwitch.Low.FullName, rotorPositionSwitch.Low.Value.ToString()));
				destination.Add(new CopyPasteVariable(rotorPositionSwitch.High.FullName, rotorPositionSwitch.High.Value.ToString()));
				destination.Add(new CopyPasteVariable(rotorPositionSwitch.InvertSignal.FullName, rotorPositionSwitch.InvertSignal.Value.ToString()));
			}
			return (CopyPasteVariable[])destination.ToArray(typeof(CopyPasteVariable));
		}

		public override void PasteVariables(CopyPasteVariable[] pastedVariables)
		{
			// Pasting stops here, without changing anything, when IsPastePossible rejects the set.
			if (!IsPastePossible(pastedVariables))
				return;

			// The value map is built from the pasted set before any PasteValueIntoVariable call,
			// since those calls pass only a full name.
			SetupCopyPasteValueMap(pastedVariables);
			// Writes the same full names that GetCopyVariables collects, but in a different order:
			// position switches first, then rotor position switches, then the triggers. Any
			// variable added to the copy list needs a matching paste line here.
			foreach (CMMPASVarsT.ITypePositionSwitchT positionSwitch in Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.PositionSwitches.GetVar())
			{
				PasteValueIntoVariable(positionSwitch.Active.FullName);
				PasteValueIntoVariable(positionSwitch.Low.FullName);
				PasteValueIntoVariable(positionSwitch.High.FullName);
				PasteValueIntoVariable(positionSwitch.InvertSignal.FullName);
			}
			foreach (CMMPASVarsT.ITypeRotorPositionSwitchT rotorPositionSwitch in Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.RotorPositionSwitches.GetVar())
			{
				PasteValueIntoVariable(rotorPositionSwitch.Active.FullName);
				PasteValueIntoVariable(rotorPositionSwitch.Low.FullName);
				PasteValueIntoVariable(rotorPositionSwitch.High.FullName);
				PasteValueIntoVariable(rotorPositionSwitch.InvertSignal.FullName);
			}
			// The trigger items are written last, after the position and rotor position switch
			// fields above.
			foreach (CMMPASVarsT.ITypePositionTriggerT trigger in Params.CmmpAs.Controller.IOConfiguration.PositionTrigger.Triggers.GetVar())
			{
				foreach (CMMPASVarsT.TypePositionTriggerT.PositionSwitchesT.ItemT positionSwitch in trigger.PositionSwitches.GetVar())
					PasteValueIntoVariable(positionSwitch.FullName);
				foreach (CMMPASVarsT.TypePositionTriggerT.RotorPositionSwitchesT.ItemT rotorPositionSwitch in trigger.RotorPositionSwitches.GetVar())
					PasteValueIntoVariable(rotorPositionSwitch.FullName);
				PasteValueIntoVariable(trigger.CamSwitchActive.FullName);
				PasteValueIntoVariable(trigger.CamSwitchActiveValue.FullName);
			}
		}
	}
}
