/*
 * A settings page assigns the velocity-regulation setpoint selector's sources (three analog
 * inputs, three fixed values, fieldbus and synchronous revolution) to selectors A, B and C, and
 * edits torque limitation and the setpoint ramp. InitSP attaches ValueChanged handlers to several
 * drive parameters and CleanupSP detaches them. Those handlers derive the Active flags, the
 * AddSelectorC flag and the symmetric or asymmetric choice from the assignments. They also point
 * the three fixed-value editors at torque or velocity variables and swap an embedded diagram
 * image. Upload/download, validation and copy/paste each list their parameters separately, so each
 * list must be updated when a parameter is added.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface
{
	/// <summary>
	/// Parameters are reached through Params and ServiceProvider.GlobalVariables from the base
	/// page; apart from the diagram stream this class keeps no parameter state of its own.
	/// </summary>
	public class VelocityRegulationPanel : CmmpAsMainPage
	{
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelRampType;
		/// <summary>
		/// Assignment grid for selectors A, B and C. UpdateFixedValues rewrites its FixedValueN
		/// ValueVar and UnitType properties at run time, and CommunicationAdapter reads them back,
		/// so both rely on the same variable names and unit strings.
		/// </summary>
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.VelocityRegulationSelectorsControl selectors;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxTorqueLimitation;
		/// <summary>
		/// Both radio buttons are bound to TorqueLimitation.Function in SetupDataBinding;
		/// UpdateTorqueLimitationControls enables or disables them.
		/// </summary>
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonSymmetric;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonAsymmetric;
		private Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.VelocityRegulationSetpointRamp setpointRamp;
		private System.Windows.Forms.PictureBox pbxDiagram;
		/// <summary>
		/// Holds the resource stream that the image currently shown in pbxDiagram was decoded from.
		/// Image.FromStream needs its stream to stay open for as long as the image is used, so the
		/// stream is kept here and closed only when the next diagram replaces it.
		/// </summary>
		private System.IO.Stream diagramStream;
		private Zallevia.EditorSDK.Forms.Label labelVelocitySetpoint;
		/// <summary>
		/// Owns the group box and radio buttons that were constructed with it; Dispose releases
		/// them through this container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Designer layout. Each Text and LabelText value set here is the control's own name;
		/// SetupTranslations then assigns translation keys to the group box, both radio buttons and
		/// the label.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.comboPanelRampType = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.selectors = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.VelocityRegulationSelectorsControl();
			this.groupBoxTorqueLimitation = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.radioButtonAsymmetric = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.radioButtonSymmetric = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
			this.setpointRamp = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.VelocityRegulationSetpointRamp();
			this.pbxDiagram = new System.Windows.Forms.PictureBox();
			this.labelVelocitySetpoint = new Zallevia.EditorSDK.Forms.Label();
			this.groupBoxTorqueLimitation.SuspendLayout();
			this.SuspendLayout();
			// 
			// comboPanelRampType
			// 
			this.comboPanelRampType.ComboBoxFilter = null;
			this.comboPanelRampType.Command = null;
			this.comboPanelRampType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelRampType.LabelText = "comboPanelRampType";
			this.comboPanelRampType.LabelWidth = 144;
			this.comboPanelRampType.LinkedVar = null;
			this.comboPanelRampType.Location = new System.Drawing.Point(8, 16);
			this.comboPanelRampType.Name = "comboPanelRampType";
			this.comboPanelRampType.SelectedIndex = -1;
			this.comboPanelRampType.SelectedItem = null;
			this.comboPanelRampType.SelectedValue = null;
			this.comboPanelRampType.Size = new System.Drawing.Size(368, 24);
			this.comboPanelRampType.TabIndex = 10;
			// 
			// selectors
			// 
			this.selectors.Command = null;
			this.selectors.FixedValue1UnitType = null;
			this.selectors.FixedValue1ValueVar = null;
			this.selectors.FixedValue2UnitType = null;
			this.selectors.FixedValue2ValueVar = null;
			this.selectors.FixedValue3UnitType = null;
			this.selectors.FixedValue3ValueVar = null;
			this.selectors.LinkedVar = null;
			this.selectors.Location = new System.Drawing.Point(8, 8);
			this.selectors.Name = "selectors";
			this.selectors.Size = new System.Drawing.Size(280, 208);
			this.selectors.TabIndex = 0;
			// 
			// groupBoxTorqueLimitation
			// 
			this.groupBoxTorqueLimitation.ComponentsEnabled=true;
			this.groupBoxTorqueLimitation.Controls.Add(this.radioButtonAsymmetric);
			this.groupBoxTorqueLimitation.Controls.Add(this.radioButtonSymmetric);
			this.groupBoxTorqueLimitation.Location = new System.Drawing.Point(328, 248);
			this.groupBoxTorqueLimitation.Name = "groupBoxTorqueLimitation";
			this.groupBoxTorqueLimitation.Size = new System.Drawing.Size(376, 80);
			this.groupBoxTorqueLimitation.TabIndex = 2;
			this.groupBoxTorqueLimitation.TabStop = false;
			this.groupBoxTorqueLimitation.Text = "groupBoxTorqueLimitation";
			// 
			// radioButtonAsymmetric
			// 
			this.radioButtonAsymmetric.Location = new System.Drawing.Point(8, 48);
			this.radioButtonAsymmetric.Name = "radioButtonAsymmetric";
			this.radioButtonAsymmetric.Size = new System.Drawing.Size(200, 24);
			this.radioButtonAsymmetric.TabIndex = 1;
			this.radioButtonAsymmetric.Text = "radioButtonAsymmetric";
			// 
			// radioButtonSymmetric
			// 
			this.radioButtonSymmetric.Location = new System.Drawing.Point(8, 24);
			this.radioButtonSymmetric.Name = "radioButtonSymmetric";
			this.radioButtonSymmetric.Size = new System.Drawing.Size(200, 24);
			this.radioButtonSymmetric.TabIndex = 0;
			this.radioButtonSymmetric.Text = "radioButtonSymmetric";
			// 
			// setpointRamp
			// 
			this.setpointRamp.Command = null;
			this.setpointRamp.LinkedVar = null;
			this.setpointRamp.Location = new System.Drawing.Point(328, 8);
			this.setpointRamp.Name = "setpointRamp";
			this.setpointRamp.Size = new System.Drawing.Size(384, 152);
			this.setpointRamp.TabIndex = 1;
			// 
			// pbxDiagram
			// 
			this.pbxDiagram.Location = new System.Drawing.Point(16, 208);
			this.pbxDiagram.Name = "pbxDiagram";
			this.pbxDiagram.Size = new System.Drawing.Size(304, 128);
			this.pbxDiagram.TabIndex = 5;
			this.pbxDiagram.TabStop = false;
			// 
			// labelVelocitySetpoint
			// 
			this.labelVelocitySetpoint.Location = new System.Drawing.Point(328, 224);
			this.labelVelocitySetpoint.Name = "labelVelocitySetpoint";
			this.labelVelocitySetpoint.Size = new System.Drawing.Size(176, 23);
			this.labelVelocitySetpoint.TabIndex = 6;
			this.labelVelocitySetpoint.Text = "labelVelocitySetpoint";
			this.labelVelocitySetpoint.TextVarLink = null;
			// 
			// VelocityRegulationPanel
			// 
			this.Controls.Add(this.labelVelocitySetpoint);
			this.Controls.Add(this.pbxDiagram);
			this.Controls.Add(this.setpointRamp);
			this.Controls.Add(this.groupBoxTorqueLimitation);
			this.Controls.Add(this.selectors);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "VelocityRegulationPanel";
			this.Size = new System.Drawing.Size(792, 881);
			this.groupBoxTorqueLimitation.ResumeLayout(false);
			this.ResumeLayout(false);

		}



        public VelocityRegulationPanel():base()
        {
            InitializeComponent();
            // The help file is named after the runtime type, so a subclass gets its own help file
            // name rather than "VelocityRegulationPanel".
            HelpInfo.HelpFile = GetType().Name;
        }

        /// <summary>
        /// Handlers are attached first, and the four Update calls then bring the diagram, the
        /// synchronous-revolution checkbox, the Active flags and the fixed-value editors into line
        /// with the parameter values already loaded.
        /// </summary>
        protected override void InitSP() 
        { 
			base.InitSP();
			// Set OnValueChanged-handler
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.ValueChanged += new EventHandler(AddSelectorC_ValueChanged);
			// Attached to the whole VelocityRegulation group rather than a single value; this is
			// the only handler that redraws the diagram.
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.GetVar().ValueChanged += new EventHandler(VelocityRegulation_ValueChanged);
			// Attached to the SelectorAssignments group, so a change to any of the assignments
			// reaches SelectorAssignments_ValueChanged.
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.GetVar().ValueChanged += new EventHandler(SelectorAssignments_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.ValueChanged +=new EventHandler(VelocitySetpointActive_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.ValueChanged += new EventHandler(TorqueLimitationActive_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.ValueChanged += new EventHandler(TorqueLimitationFunction_ValueChanged);

			// Refresh selection state
			UpdateDiagram();
            UpdateSynchronRevolutionCheckBox();
            UpdateActivation();
			UpdateFixedValues();
        }

        /// <summary>
        /// Each removal mirrors an addition in InitSP. A freshly created EventHandler can remove
        /// the earlier one because delegates compare equal by target and method, so a handler added
        /// in InitSP must get a matching line here.
        /// </summary>
        protected override void CleanupSP() 
        {
			// Remove OnValueChanged-handler
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.ValueChanged -= new EventHandler(AddSelectorC_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.GetVar().ValueChanged -= new EventHandler(VelocityRegulation_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.GetVar().ValueChanged -= new EventHandler(SelectorAssignments_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.ValueChanged -= new EventHandler(VelocitySetpointActive_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.ValueChanged -= new EventHandler(TorqueLimitationActive_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.ValueChanged -= new EventHandler(TorqueLimitationFunction_ValueChanged);

			// The base cleanup runs last, the reverse of InitSP, where the base setup runs first.
			base.CleanupSP();
        }

		/// <summary>
		/// Both buttons share the TorqueLimitation.Function variable as their group variable and
		/// differ only in GroupIndex: 0 for symmetric, 1 for asymmetric.
		/// </summary>
		protected override void SetupDataBinding()
		{
			this.radioButtonSymmetric.GroupIndex = 0;
			this.radioButtonAsymmetric.GroupIndex = 1;
			this.radioButtonSymmetric.GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.FullName;
			this.radioButtonAsymmetric.GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.FullName;
		}

		protected override void SetupTranslations()
		{
			// Only these four controls get translation keys; the ramp and selector controls are
			// not given one here.
			this.groupBoxTorqueLimitation.TranslationKey = Translations.IOConfigurationSetpointSelectorTorqueLimitation.ID;
			this.radioButtonSymmetric.TranslationKey = Translations.TorqueLimitationFunctionSymmetric.ID;
			this.radioButtonAsymmetric.TranslationKey = Translations.TorqueLimitationFunctionAsymmetric.ID;
			this.labelVelocitySetpoint.TranslationKey = Translations.IOConfigurationSetpointSelectorVelocitySetpoint.ID;
		}

		/// <summary>
		/// Each bookmark is copied from the button's TranslationKey, so it takes whatever key
		/// SetupTranslations has assigned at the moment this runs.
		/// </summary>
		protected override void SetupHelp()
		{
			this.radioButtonSymmetric.HelpInfo.Bookmark = this.radioButtonSymmetric.TranslationKey;
			this.radioButtonAsymmetric.HelpInfo.Bookmark = this.radioButtonAsymmetric.TranslationKey;
		}

		


		/// <summary>
		/// Repeats the refresh steps of InitSP except UpdateDiagram, so re-entering the page
		/// re-derives the flags and fixed-value editors without reloading the image.
		/// </summary>
		public override void OnSelection() 
		{
			base.OnSelection();
            UpdateSynchronRevolutionCheckBox();
            UpdateActivation();
			UpdateFixedValues();
		}


		/// <summary>
		/// Builds a fresh adapter on every read. The order is: the six assignment units, then a
		/// value unit for each assigned fixed value, then synchronous revolution, torque-limitation
		/// function, AddSelectorC and the ramp. The fixed-value units depend on the selectors'
		/// current ValueVar and UnitType, so the result changes whenever UpdateFixedValues has run.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
				ArrayList SyncList = new ArrayList();
				SyncList.Add(
					new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorAnalogInput0.ID,
					Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput0.FullName,
					"")
					);
				SyncList.Add(
					new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorAnalogInput1.ID,
					Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput1.FullName,
					"")
					);
				SyncList.Add(
					new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorAnalogInput2.ID,
					Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput2.FullName,
					"")
					);
				SyncList.Add(
					new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorFixedValue1.ID,
					Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue1.FullName,
					"")
					);
				SyncList.Add(
					new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorFixedValue2.ID,
					Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue2.FullName,
					"")
					);
				SyncList.Add(
					new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorFixedValue3.ID,
					Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue3.FullName,
					"")
					);
				// A value unit is added only when the fixed value is assigned to a selector.
				// Example: FixedValue1 assigned to SelectorB makes UpdateFixedValues set
				// Torque.FixedValue1 with "Percent", so a read-only unit for that torque variable
				// is added.
				if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue1.Value != CMMPASVarsT.SetpointSelectorValueAssignmentEnum.None)
				{
					// "Percent" is the literal written by UpdateFixedValues for torque values; any
					// other unit type (there "Velocity") gets a writable unit.
					if (this.selectors.FixedValue1UnitType == "Percent")
					{
						SyncList.Add(
							new SynchronisationUnitReadOnly(Translations.IOConfigurationSetpointSelectorFixedValue1.ID,
							selectors.FixedValue1ValueVar,
							selectors.FixedValue1UnitType)
							);
					}
					else
					{
						SyncList.Add(
							new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorFixedValue1.ID,
							selectors.FixedValue1ValueVar,
							selectors.FixedValue1UnitType)
							);
					}
				}
				// Same rule as FixedValue1, applied to the second fixed value.
				if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue2.Value != CMMPASVarsT.SetpointSelectorValueAssignmentEnum.None)
				{
					if (this.selectors.FixedValue2UnitType == "Percent")
					{
						SyncList.Add(
							new SynchronisationUnitReadOnly(Translations.IOConfigurationSetpointSelectorFixedValue2.ID,
							selectors.FixedValue2ValueVar,
							selectors.FixedValue2UnitType
							)
							);
					}
					else
					{
						SyncList.Add(
							new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorFixedValue2.ID,
							selectors.FixedValue2ValueVar,
							selectors.FixedValue2UnitType
							)
							);
					}
				}
				// Same rule again, for the third fixed value.
				if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue3.Value != CMMPASVarsT.SetpointSelectorValueAssignmentEnum.None)
				{
					if (this.selectors.FixedValue3UnitType == "Percent")
					{
						SyncList.Add(
							new SynchronisationUnitReadOnly(Translations.IOConfigurationSetpointSelectorFixedValue3.ID,
							selectors.FixedValue3ValueVar,
							selectors.FixedValue3UnitType)
							);
					}
					else
					{
						SyncList.Add(
							new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorFixedValue3.ID,
							selectors.FixedValue3ValueVar,
							selectors.FixedValue3UnitType)
							);
					}
				}
                // Unlike the fixed-value units, these remaining units are added whatever the
                // current assignments are.
                SyncList.Add(
                    new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorSynchronRevolution.ID,
                    Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.SynchronRevolution.FullName,
                        "")
                        );

				SyncList.Add(
					new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorTorqueLimitation.ID,
					Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.FullName,
					"")
					);
				SyncList.Add(
					new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorAddSelectorC.ID,
					Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.FullName,
					"")
					);

				// The ramp unit receives the whole Translations object, the ramp-active flag and
				// the ramp group, and gives "Acceleration" as its unit type.
				SyncList.Add(
					new SynchronisationUnitSetpointRamp(Translations,
					Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive,
					Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp,
					"Acceleration"
					)
					);
				// ToArray(typeof(SynchronisationUnit)) requires every element to be a
				// SynchronisationUnit or derived type; adding anything else to SyncList would
				// throw InvalidCastException here.
				return new CommunicationAdapter(Translations.TreeViewSetPointSelector.ID,
					new string[] { "UploadPageSetpointSelectorVelocityRegulation" },
					new string[] { "DownloadPageSetpointSelectorVelocityRegulation" },
					(SynchronisationUnit[])SyncList.ToArray(typeof(SynchronisationUnit)),
					false);
			}
		}



        /// <summary>
        /// Checks run in order and return false at the first failure. The ramp is checked only
        /// while the ramp is active, FixedValue1 is checked only for interfaces outside the
        /// fieldbus list, and FixedValue2 and FixedValue3 are always checked. The group-level
        /// validity of assignments, torque limitation and velocity setpoint comes last.
        /// </summary>
        public override bool IsValid()
        {
            // While the ramp is off, invalid ramp values do not make the page invalid.
            if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive.Value)
            {
                if (!Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.GetVar().Valid)
                {
                    return false;
                }
            }
            // Example: with ControlInterface set to CanOpen and FixedValue1 assigned to SelectorA,
            // an invalid velocity FixedValue1 does not fail the page because this switch breaks
            // before IsFixedValueValid.
            switch (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value)
            {
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT:
                    break;
                default:
                    // The default branch covers every control interface not listed above,
                    // including any added to the enum later.
                    if (!IsFixedValueValid(
                        Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue1,
                        Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1,
                        Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue1
                        )
                        )
                    {
                        return false;
                    }
                    break;
            }
            if (!IsFixedValueValid(
                Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue2,
                Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2,
                Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue2
                )
                )
            {
                return false;
            }
            if (!IsFixedValueValid(
                Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue3,
                Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3,
                Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue3
                )
                )
            {
                return false;
            }
            // Reached only when the ramp and every fixed value that was checked passed; the three
            // group validities must all hold.
            return
                Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.GetVar().Valid &&
                Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.GetVar().Valid &&
                Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.GetVar().Valid;
        }

        
		/// <summary>
		/// Reads the current string value of each variable from GlobalVariables by its full name.
		/// The list has 21 entries: eight assignments, three torque fixed values, three
		/// velocity-setpoint flags, five ramp values and two torque-limitation values.
		/// PasteVariables writes them back in the same order.
		/// </summary>
		public override CopyPasteVariable[]	GetCopyVariables() 
		{					
			ArrayList copyVariables = new ArrayList();
            string varName;

			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput0.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput1.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput2.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FieldBus.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue1.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue2.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue3.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.SynchronRevolution.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));			 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.RampConnections.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.PositiveAcceleration.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.PositiveDeceleration.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.NegativeAcceleration.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.NegativeDeceleration.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue)); 
			varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.FullName; 
			copyVariables.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));

			// The typed ToArray returns CopyPasteVariable[]; every element added above is a
			// CopyPasteVariable.
			return (CopyPasteVariable[])copyVariables.ToArray(typeof(CopyPasteVariable));
		}


		/// <summary>
		/// Leaves every variable untouched when IsPastePossible rejects the pasted set. Otherwise
		/// the value map is built first, so each PasteValueIntoVariable call can look up its value
		/// by full name.
		/// </summary>
		public override void PasteVariables(CopyPasteVariable[] pastedVariables) 
		{
			if (IsPastePossible(pastedVariables) == false)
				return;

			SetupCopyPasteValueMap(pastedVariables);
			// Assignments are written before the Active and AddSelectorC flags. If these writes
			// cause the assignment handler to re-derive the flags, the pasted flag values written
			// further down replace what it derived.
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput0.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput1.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput2.FullName);
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FieldBus.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue1.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue2.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue3.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.SynchronRevolution.FullName); 
			// Here the Torque fixed values are pasted, matching the ones GetCopyVariables
			// copies.
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3.FullName); 
			// Pasting sets these flags directly instead of re-deriving them from the pasted
			// assignments.
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.RampConnections.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.PositiveAcceleration.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.PositiveDeceleration.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.NegativeAcceleration.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.NegativeDeceleration.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.FullName); 
			PasteValueIntoVariable (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.FullName);												 
		}


		/// <summary>
		/// The components container holds the controls created with it; controls added to Controls
		/// are released by base.Dispose.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// The local named asymmetric is true when the function is not Asymmetric. AddSelectorC
		/// therefore becomes true only for symmetric limitation while the velocity setpoint is
		/// active and some source is assigned to SelectorC. This is the same rule as
		/// UpdateRevolutionSetpointControls. UpdateFixedValues follows because fixed values on
		/// SelectorC switch between torque and velocity with the function.
		/// </summary>
		private void TorqueLimitationFunction_ValueChanged(object sender, System.EventArgs e)
		{
            bool asymmetric = !IsTorqueLimitationAsymmetric();
            bool velocitySetpointActive = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.Value;
            bool revolutionSetpointActive = IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorC);
            // Example: Symmetric, velocity setpoint active and FixedValue2 on SelectorC give true;
            // switching to Asymmetric gives false.
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.Value = asymmetric && velocitySetpointActive && revolutionSetpointActive;
			UpdateFixedValues();
		}

		private void AddSelectorC_ValueChanged(object sender, System.EventArgs e)
		{
		    // The synchronous-revolution option for SelectorC is enabled exactly when AddSelectorC
		    // is set.
		    this.UpdateSynchronRevolutionCheckBox();
		}

		private void VelocityRegulation_ValueChanged(object sender, System.EventArgs e)
		{
			this.UpdateDiagram();
		}

		private void VelocitySetpointActive_ValueChanged(object sender, System.EventArgs e)
		{
			// Re-derives AddSelectorC and may switch the ramp off when the velocity setpoint
			// becomes inactive.
			this.UpdateRevolutionSetpointControls();
		}

		private void TorqueLimitationActive_ValueChanged(object sender, System.EventArgs e)
		{
			// Re-applies the enable state of the two radio buttons and may force the function back
			// to Symmetric.
			this.UpdateTorqueLimitationControls();
		}

		/// <summary>
		/// Any assignment change can alter which selectors are used, so the Active flags are
		/// recomputed before the fixed-value editors are re-pointed.
		/// </summary>
		private void SelectorAssignments_ValueChanged(object sender, System.EventArgs e)
		{
			UpdateActivation();
			UpdateFixedValues();
		}


		/// <summary>
		/// Tells which fixed-value variable a fixed value uses from the selector it is assigned to:
		/// SelectorA uses velocity, SelectorB uses torque, and SelectorC uses velocity while
		/// AddSelectorC is set and torque otherwise. Assignments without a case here, such as None,
		/// always count as valid.
		/// </summary>
		private bool IsFixedValueValid(CMMPASVarsT.TypeSetpointSelectorValueAssignmentT fixedValueAssignment, 
			CMMPASVarsT.TypeTorqueFixedT fixedValueTorque,
			CMMPASVarsT.TypeFixedVelocityT fixedValueVelocity)
		{
			switch (fixedValueAssignment.Value)
			{
				case CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorA:
					if (!fixedValueVelocity.Valid)
					{
						return false;
					}
					break;

				case CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorB:
					if (!fixedValueTorque.Valid)
					{
						return false;
					}
					break;

				// Example: with AddSelectorC false, a fixed value on SelectorC is checked against
				// its torque variable.
				case CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorC:
					if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.Value)
					{
						if (!fixedValueVelocity.Valid)
						{
							return false;
						}
					}
					else
					{
						if (!fixedValueTorque.Valid)
						{
							return false;
						}
					}
					break;
			}

			return true;
		}

		private bool IsTorqueLimitationAsymmetric()
		{
			return (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.Value == CMMPASVarsT.TorqueLimitationFunctionEnum.Asymmetric);
		}

		
        /// <summary>
        /// Checks all eight assignments, including FieldBus and SynchronRevolution, and returns
        /// true at the first one that equals the given selector; with none matching it returns
        /// false.
        /// </summary>
        private bool IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum selector)
        {
            if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput0))
            {
                return true;
            }
            if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput1))
            {
                return true;
            }
            if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput2))
            {
                return true;
            }
            if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue1))
            {
                return true;
            }
            if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue2))
            {
                return true;
            }
            if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue3))
            {
                return true;
            }
            if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FieldBus))
            {
                return true;
            }
            if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.SynchronRevolution))
            {
                return true;
            }
            return false;
        }


		/// <summary>
		/// Plain equality test on one assignment; IsSelectorValueChecked calls it once per source.
		/// </summary>
		private bool IsSingleSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum selector, CMMPASVarsT.TypeSetpointSelectorValueAssignmentT selectorValue)
		{
			if (selectorValue.Value == selector)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// For each of the three fixed values, picks the torque variable with unit "Percent" when
		/// the value is on SelectorB, or on SelectorC with asymmetric limitation. Otherwise it
		/// picks the velocity variable with unit "Velocity". Example: FixedValue3 on SelectorC with
		/// Symmetric limitation gets Velocity.FixedValue3.
		/// </summary>
		private void UpdateFixedValues()
		{
			// Relies on the selectors control reporting the current assignments through its
			// IsFixedValueN…Checked properties.
			if ((this.selectors.IsFixedValue1ForSelectorCChecked && IsTorqueLimitationAsymmetric()) || this.selectors.IsFixedValue1ForSelectorBChecked)
			{
				this.selectors.FixedValue1ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1.FullName;
				this.selectors.FixedValue1UnitType = "Percent";
			}
			else
			{
				this.selectors.FixedValue1ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue1.FullName;
				this.selectors.FixedValue1UnitType = "Velocity";
			}
			if ((this.selectors.IsFixedValue2ForSelectorCChecked && IsTorqueLimitationAsymmetric()) || this.selectors.IsFixedValue2ForSelectorBChecked)
			{
				this.selectors.FixedValue2ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2.FullName;
				this.selectors.FixedValue2UnitType = "Percent";
			}
			else
			{
				this.selectors.FixedValue2ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue2.FullName;
				this.selectors.FixedValue2UnitType = "Velocity";
			}
			if ((this.selectors.IsFixedValue3ForSelectorCChecked && IsTorqueLimitationAsymmetric()) || this.selectors.IsFixedValue3ForSelectorBChecked)
			{
				this.selectors.FixedValue3ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3.FullName;
				this.selectors.FixedValue3UnitType = "Percent";
			}
			else
			{
				this.selectors.FixedValue3ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue3.FullName;
				this.selectors.FixedValue3UnitType = "Velocity";
			}
		}

		/// <summary>
		/// The velocity setpoint is active when any source is assigned to SelectorA, and torque
		/// limitation is active when any source is on SelectorB. The two dependent updates run
		/// afterwards because each reads one of the Active flags just written.
		/// </summary>
		private void UpdateActivation()
		{
			// active check
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.Value = IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorA);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.Value = IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorB);
			// Must follow the Active assignment above, since it reads VelocitySetpoint.Active.
			this.UpdateRevolutionSetpointControls();
			// Must follow the TorqueLimitation.Active assignment, since it reads that flag.
			this.UpdateTorqueLimitationControls();
		}

        /// <summary>
        /// Sets AddSelectorC from the velocity-setpoint flag, symmetric limitation and a SelectorC
        /// assignment. It also turns the ramp off whenever the velocity setpoint is inactive, but
        /// never turns the ramp on.
        /// </summary>
        private void UpdateRevolutionSetpointControls()
        {
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.Value = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.Value &&
                !IsTorqueLimitationAsymmetric() && IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorC);
            if (!Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.Value)
            {
                Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive.Value = false;
            }
        }

		/// <summary>
		/// The symmetric button is enabled whenever torque limitation is active. The asymmetric
		/// button also needs a source on SelectorC. When either condition fails, the function is
		/// forced to Symmetric, so Asymmetric can only remain selected while SelectorC is used.
		/// </summary>
		private void UpdateTorqueLimitationControls()
		{
			this.radioButtonSymmetric.Enabled = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.Value;
			this.radioButtonAsymmetric.Enabled = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.Value && IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorC);
			// Example: AnalogInput0 on SelectorB and nothing on SelectorC leaves symmetric
			// enabled, disables asymmetric and writes Symmetric.
			if (!Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.Value || !IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorC))
			{
				Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.Value = CMMPASVarsT.TorqueLimitationFunctionEnum.Symmetric;
			}
		}

        private void UpdateSynchronRevolutionCheckBox()
        {
            this.selectors.SynchronRevolutionForSelectorCEnabled = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.Value;
        }

		/// <summary>
		/// Picks one image from the velocity-setpoint flag, ramp flag, AddSelectorC,
		/// torque-limitation flag and function. With the velocity setpoint active, the ramp flag
		/// only chooses between the "Ramp" and plain variants of the same five cases. Without it,
		/// only the torque-limitation state matters.
		/// </summary>
		private void UpdateDiagram()
		{
			//Use differnt images depending on the current configuration
			bool torqueLimitationActive = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.Value;
			if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.Value)
			{
				bool addSelectorCActive = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.Value;
				if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive.Value)
				{
					// While AddSelectorC is set, the asymmetric function is not consulted; only
					// whether torque limitation is active separates the two AddSelC images.
					if (addSelectorCActive && !torqueLimitationActive)
					{
						LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorRampAddSelC.gif");
					}
					else if (addSelectorCActive && torqueLimitationActive)
					{
						LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorRampAddSelCSelB.gif");
					}
					else if (torqueLimitationActive && IsTorqueLimitationAsymmetric())
					{	
						// By this point addSelectorCActive is false, so this branch covers active
						// asymmetric limitation without SelectorC added.
						LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorRampAsym.gif");
					}
					else if (!addSelectorCActive && torqueLimitationActive && !IsTorqueLimitationAsymmetric())
					{	
						LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorRampSelB.gif");
					}
					else							
					{
						// Reached when torque limitation is inactive and AddSelectorC is not set.
						LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorRamp.gif");
					}
				}
				else 
				{
					if (addSelectorCActive && !torqueLimitationActive)
					{
						LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorAddSelC.gif");
					}
					else if (addSelectorCActive && torqueLimitationActive)
					{
						LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorAddSelCSelB.gif");
					}
					else if (torqueLimitationActive && IsTorqueLimitationAsymmetric())
					{
						LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorAsym.gif");
					}
					else if (!addSelectorCActive && torqueLimitationActive && !IsTorqueLimitationAsymmetric())
					{
						LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorSelB.gif");
					}
					else
					{
						// Non-ramp counterpart of the fallback above.
						LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorBase.gif");
					}
				}
			}
			else
			{
				// With the velocity setpoint inactive, AddSelectorC and the ramp are not read.
				if (torqueLimitationActive && IsTorqueLimitationAsymmetric())
				{
					LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorOnlyAsym.gif");
				}
				else if (torqueLimitationActive && !IsTorqueLimitationAsymmetric())
				{
					LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorOnlySelB.gif");
				}
				else
				{
					LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorNone.gif");
				}
			}
		}

		/// <summary>
		/// Opens the named embedded resource and shows it, then disposes the previous image and
		/// stream. The new image is assigned first, so the picture box never holds a disposed
		/// image. GetManifestResourceStream returns null for a name that does not match an embedded
		/// resource exactly, and Image.FromStream then throws.
		/// </summary>
		private void LoadDiagram(string name)
		{			
			System.Drawing.Image oldImage = this.pbxDiagram.Image;
			System.IO.Stream oldStream = this.diagramStream;
			this.diagramStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
			this.pbxDiagram.Image = System.Drawing.Image.FromStream(this.diagramStream);
			// On the first call there is no previous image or stream, so both null checks are
			// needed.
			if (oldImage != null)
			{
				oldImage.Dispose();
			}
			if (oldStream != null)
			{
				oldStream.Dispose();
			}
		}
	}
}
