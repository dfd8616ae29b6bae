/*
 * Runs a parameter page that edits the velocity regulation part of the setpoint selector: which
 * sources are assigned to SelectorA, SelectorB and SelectorC, the fixed values, the setpoint ramp
 * and symmetric or asymmetric torque limitation. InitSP subscribes six ValueChanged handlers to
 * the parameter variables, and CleanupSP removes the same six. The handlers chain through
 * UpdateActivation, UpdateRevolutionSetpointControls, UpdateTorqueLimitationControls and
 * UpdateFixedValues. These derive the active flags, AddSelectorC and the limitation function from
 * the selector assignments and write them back into the parameters, while UpdateDiagram shows a
 * matching diagram image. The remaining overrides list the variables to synchronise, validate
 * them, and copy or paste them as strings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.InstanceInterface.CommonParameters.CMMPASVars;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication.SynchronisationUnits;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Properties;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector
{
	/// <summary>
	/// The page holds no state of its own beyond its controls: every setting lives in the Params
	/// variables, and the controls are only refreshed from them or used to write them.
	/// </summary>
	public class VelocityControlPage : CmmpAsMainPage
	{

		#region Control member declarations
		/// <summary>
		/// Created and placed in InitializeComponent but never added to this page's Controls
		/// collection, and no other code in the class reads or writes it.
		/// </summary>
		private ComboPanel comboPanelRampType;
		/// <summary>
		/// Holds the selector assignment controls. UpdateFixedValues rewrites its FixedValueN
		/// variable names and unit types, and CommunicationAdapter reads them back, so the two must
		/// be kept in step.
		/// </summary>
		private VelocityRegulationSelectorsControl selectors;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxTorqueLimitation;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonSymmetric;
		private Zallevia.EditorSDK.Forms.RadioButton radioButtonAsymmetric;
		/// <summary>
		/// Child control with its own HelpInfo; the constructor points that help at the page's help
		/// file.
		/// </summary>
		private VelocityRegulationSetpointRamp setpointRamp;
		/// <summary>
		/// Its Image is replaced by UpdateDiagram whenever the velocity regulation variable reports
		/// a change, and once in InitSP.
		/// </summary>
		private PictureBox pbxDiagram;
		private Zallevia.EditorSDK.Forms.Label labelVelocitySetpoint;
		#endregion

		/// <summary>
		/// Container passed to the group box and radio buttons when they are constructed; Dispose
		/// releases it together with them.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds and positions the controls with null variable links and placeholder texts. The
		/// real bindings come later from SetupDataBinding, UpdateFixedValues and the translation
		/// keys in SetupTranslations. Each SetChildIndex(…, 0) call moves its control to the front,
		/// so after the five calls selectors ends up at index 0 and groupBoxTorqueLimitation last
		/// of the five.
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
            ((System.ComponentModel.ISupportInitialize)(this.pbxDiagram)).BeginInit();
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
            this.selectors.Location = new System.Drawing.Point(10, 51);
            this.selectors.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.selectors.Name = "selectors";
            this.selectors.Size = new System.Drawing.Size(280, 208);
            this.selectors.TabIndex = 0;
            // 
            // groupBoxTorqueLimitation
            // 
            this.groupBoxTorqueLimitation.ComponentsEnabled = true;
            this.groupBoxTorqueLimitation.Controls.Add(this.radioButtonAsymmetric);
            this.groupBoxTorqueLimitation.Controls.Add(this.radioButtonSymmetric);
            this.groupBoxTorqueLimitation.Location = new System.Drawing.Point(330, 309);
            this.groupBoxTorqueLimitation.Name = "groupBoxTorqueLimitation";
            this.groupBoxTorqueLimitation.Size = new System.Drawing.Size(376, 80);
            this.groupBoxTorqueLimitation.TabIndex = 2;
            this.groupBoxTorqueLimitation.TabStop = false;
            this.groupBoxTorqueLimitation.Text = "groupBoxTorqueLimitation";
            this.groupBoxTorqueLimitation.TranslationKey = null;
            // 
            // radioButtonAsymmetric
            // 
            this.radioButtonAsymmetric.Location = new System.Drawing.Point(8, 48);
            this.radioButtonAsymmetric.Name = "radioButtonAsymmetric";
            this.radioButtonAsymmetric.Size = new System.Drawing.Size(200, 24);
            this.radioButtonAsymmetric.TabIndex = 1;
            this.radioButtonAsymmetric.Text = "radioButtonAsymmetric";
            this.radioButtonAsymmetric.TranslationKey = null;
            // 
            // radioButtonSymmetric
            // 
            this.radioButtonSymmetric.Location = new System.Drawing.Point(8, 24);
            this.radioButtonSymmetric.Name = "radioButtonSymmetric";
            this.radioButtonSymmetric.Size = new System.Drawing.Size(200, 24);
            this.radioButtonSymmetric.TabIndex = 0;
            this.radioButtonSymmetric.Text = "radioButtonSymmetric";
            this.radioButtonSymmetric.TranslationKey = null;
            // 
            // setpointRamp
            // 
            this.setpointRamp.Command = null;
            this.setpointRamp.LinkedVar = null;
            this.setpointRamp.Location = new System.Drawing.Point(330, 51);
            this.setpointRamp.Name = "setpointRamp";
            this.setpointRamp.Size = new System.Drawing.Size(384, 152);
            this.setpointRamp.TabIndex = 1;
            // 
            // pbxDiagram
            // 
            this.pbxDiagram.Location = new System.Drawing.Point(18, 259);
            this.pbxDiagram.Name = "pbxDiagram";
            this.pbxDiagram.Size = new System.Drawing.Size(304, 128);
            this.pbxDiagram.TabIndex = 5;
            this.pbxDiagram.TabStop = false;
            // 
            // labelVelocitySetpoint
            // 
            this.labelVelocitySetpoint.DisplayFormat.ReadOnly = false;
            this.labelVelocitySetpoint.Location = new System.Drawing.Point(330, 285);
            this.labelVelocitySetpoint.Name = "labelVelocitySetpoint";
            this.labelVelocitySetpoint.Size = new System.Drawing.Size(176, 23);
            this.labelVelocitySetpoint.TabIndex = 6;
            this.labelVelocitySetpoint.Text = "labelVelocitySetpoint";
            this.labelVelocitySetpoint.TextVarLink = null;
            // 
            // VelocityControlPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.selectors);
            this.Controls.Add(this.labelVelocitySetpoint);
            this.Controls.Add(this.pbxDiagram);
            this.Controls.Add(this.setpointRamp);
            this.Controls.Add(this.groupBoxTorqueLimitation);
            this.Name = "VelocityControlPage";
            this.Size = new System.Drawing.Size(1500, 647);
            this.Controls.SetChildIndex(this.groupBoxTorqueLimitation, 0);
            this.Controls.SetChildIndex(this.setpointRamp, 0);
            this.Controls.SetChildIndex(this.pbxDiagram, 0);
            this.Controls.SetChildIndex(this.labelVelocitySetpoint, 0);
            this.Controls.SetChildIndex(this.selectors, 0);
            this.groupBoxTorqueLimitation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxDiagram)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The help file must be set after InitializeComponent, because selectors and setpointRamp
		/// are null until then. Both children share the page's help file so that their help
		/// resolves to the same document.
		/// </summary>
		public VelocityControlPage()
		{
			InitializeComponent();

			HelpInfo.HelpFile = "VelocityControlPage";
			selectors.HelpInfo.HelpFile = HelpInfo.HelpFile;
			setpointRamp.HelpInfo.HelpFile = HelpInfo.HelpFile;
		}

		/// <summary>
		/// The base initialisation runs first, then the six handlers are attached before the four
		/// Update calls. Any ValueChanged raised by the values those calls write therefore already
		/// reaches this page, for example an AddSelectorC recomputed in UpdateActivation refreshes
		/// the synchron revolution option.
		/// </summary>
		protected override void InitSP()
		{
			// Call base class method
			base.InitSP();

			// Each += here has a matching -= in CleanupSP. The removal works with a fresh delegate
			// because delegates compare equal by target and method.
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.ValueChanged += new EventHandler(AddSelectorC_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.GetVar().ValueChanged += new EventHandler(VelocityRegulation_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.GetVar().ValueChanged += new EventHandler(SelectorAssignments_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.ValueChanged += new EventHandler(VelocitySetpointActive_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.ValueChanged += new EventHandler(TorqueLimitationActive_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.ValueChanged += new EventHandler(TorqueLimitationFunction_ValueChanged);

			// UpdateDiagram is called only here and from VelocityRegulation_ValueChanged.
			// OnSelection does not redraw the diagram.
			UpdateDiagram();
			UpdateSynchronRevolutionCheckBox();
			UpdateActivation();
			UpdateFixedValues();
		}

		/// <summary>
		/// Detaches exactly the handlers added in InitSP, before the base cleanup runs, so
		/// parameter changes after cleanup no longer call into this page.
		/// </summary>
		protected override void CleanupSP()
		{
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.ValueChanged -= new EventHandler(AddSelectorC_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.GetVar().ValueChanged -= new EventHandler(VelocityRegulation_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.GetVar().ValueChanged -= new EventHandler(SelectorAssignments_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.ValueChanged -= new EventHandler(VelocitySetpointActive_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.ValueChanged -= new EventHandler(TorqueLimitationActive_ValueChanged);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.ValueChanged -= new EventHandler(TorqueLimitationFunction_ValueChanged);

			// Call base class method
			base.CleanupSP();
		}

		#region Setup
		/// <summary>
		/// Both radio buttons bind to the same torque limitation Function variable and are told
		/// apart by GroupIndex 0 and 1. A change of either one therefore lands in
		/// TorqueLimitationFunction_ValueChanged.
		/// </summary>
		protected override void SetupDataBinding()
		{
			radioButtonSymmetric.GroupIndex = 0;
			radioButtonAsymmetric.GroupIndex = 1;
			radioButtonSymmetric.GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.FullName;
			radioButtonAsymmetric.GroupVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.FullName;
		}

		/// <summary>
		/// The group box title key depends on the axis type read at setup time: a linear axis gets
		/// the force limitation title, any other axis the torque limitation title. The radio
		/// buttons share enum translation keys in both cases.
		/// </summary>
		protected override void SetupTranslations()
		{
			// Force/Torque Limitation
			if (Params.CmmpAs.Configuration.Axis.IsLinear.Value)
			{
				groupBoxTorqueLimitation.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.ForceLimitationTitle";
			}
			else
			{
				groupBoxTorqueLimitation.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.TorqueLimitationTitle";
			}
			radioButtonSymmetric.TranslationKey = "CmmpAs_Enum_TypeTorqueLimitationFunction_Symmetric";
			radioButtonAsymmetric.TranslationKey = "CmmpAs_Enum_TypeTorqueLimitationFunction_Asymmetric";

			// Revolution Setpoint
			labelVelocitySetpoint.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.VelocitySetpoint";
		}

		/// <summary>
		/// Sets help bookmarks only on the two radio buttons; the page and its child controls get
		/// their help file in the constructor.
		/// </summary>
		protected override void SetupHelp()
		{
			radioButtonSymmetric.HelpInfo.Bookmark = "Symmetric";
			radioButtonAsymmetric.HelpInfo.Bookmark = "Asymmetric";
		}
		#endregion Setup

		/// <summary>
		/// Called by the framework after user has selected this page.
		/// Overriding OnSelection() is optional.
		/// </summary>
		public override void OnSelection()
		{
			// Call base class method
			base.OnSelection();

			// Re-derives the synchron option, the active flags and the fixed value bindings each
			// time the page is shown, in the same order as InitSP but without UpdateDiagram.
			UpdateSynchronRevolutionCheckBox();
			UpdateActivation();
			UpdateFixedValues();
		}

		/// <summary>
		/// Built anew on every read from the current parameter values and the selectors control, so
		/// the list reflects whatever UpdateFixedValues last set.
		/// </summary>
		public override CommunicationAdapter CommunicationAdapter
		{
			get
			{
                // The six assignment variables are always synchronised; the fixed value variables
                // are added further down only for assignments whose integer value is not 0.
                List<SynchronisationUnit> communicationUnits = new List<SynchronisationUnit>();

                communicationUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.AnalogInput0", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput0.FullName, ""));
                communicationUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.AnalogInput1", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput1.FullName, ""));
                communicationUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.AnalogInput2", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput2.FullName, ""));
                communicationUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.FixedValue1", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue1.FullName, ""));
                communicationUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.FixedValue2", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue2.FullName, ""));
                communicationUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.FixedValue3", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue3.FullName, ""));

                // FixedValue1 is only synchronised if no field bus is used as control interface
                if ((int)Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue1.Value != 0)
                {
                    // FixedValue1's value joins the list only when IsFieldBusEnabled returns
                    // false, matching IsValid, which checks FixedValue1 only for the same
                    // non-fieldbus interfaces.
                    if (!this.IsFieldBusEnabled())
                    {
                        // The "Percent" unit type is set by UpdateFixedValues when the value feeds
                        // SelectorB, or SelectorC with asymmetric limitation; such torque values
                        // go in as SynchronisationUnitReadOnly. Values with the "Velocity" unit
                        // use a normal SynchronisationUnit.
                        if (selectors.FixedValue1UnitType == "Percent")
                        {
                            communicationUnits.Add(new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits.SynchronisationUnitReadOnly("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.FixedValue1", selectors.FixedValue1ValueVar, selectors.FixedValue1UnitType));
                        }
                        else
                        {
                            communicationUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.FixedValue1", selectors.FixedValue1ValueVar, selectors.FixedValue1UnitType));
                        }
                    }
                }

                // Unlike FixedValue1, FixedValue2 and FixedValue3 are added whatever the control
                // interface is, provided their assignment is not 0.
                if ((int)Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue2.Value != 0)
                {
                  if (selectors.FixedValue2UnitType == "Percent")
                  {
                    communicationUnits.Add(new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits.SynchronisationUnitReadOnly("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.FixedValue2", selectors.FixedValue2ValueVar, selectors.FixedValue2UnitType));
                  }
                  else
                  {
                    communicationUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.FixedValue2", selectors.FixedValue2ValueVar, selectors.FixedValue2UnitType));
                  }
                }

                if ((int)Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue3.Value != 0)
                {
                  if (selectors.FixedValue3UnitType == "Percent")
                  {
                    communicationUnits.Add(new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits.SynchronisationUnitReadOnly("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.FixedValue3", selectors.FixedValue3ValueVar, selectors.FixedValue3UnitType));
                  }
                  else
                  {
                    communicationUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.FixedValue3", selectors.FixedValue3ValueVar, selectors.FixedValue3UnitType));
                  }
                }

                // The synchron revolution assignment, the limitation function and AddSelectorC are
                // always synchronised after the fixed values.
                communicationUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.SynchronVelocity", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.SynchronRevolution.FullName, ""));								
                communicationUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.TorqueLimitationTitle", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.FullName, ""));
                communicationUnits.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.VelocityControlPage.Text.AddSelectorC", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.FullName, ""));

                // The setpoint ramp goes in as a single unit built from the SetpointRampActive
                // flag and the ramp group, with "Acceleration" as its unit argument.
                communicationUnits.Add(new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication.SynchronisationUnits.SynchronisationUnitSetpointRamp(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp, "Acceleration"));

				// The upload and download names each come as a one-element array; the collected
				// units are passed as an array copied from the list.
				return new CommunicationAdapter("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.SetpointSelectorTabablePage.Title", new string[] {"UploadPageSetpointSelectorVelocityRegulation"}, new string[] {"DownloadPageSetpointSelectorVelocityRegulation"}, communicationUnits.ToArray(), false);
			}
		}

		/// <summary>
		/// Returns false at the first failing check: the ramp (only when SetpointRampActive), then
		/// FixedValue1 (only for non-fieldbus interfaces), FixedValue2, FixedValue3, and finally
		/// the validity of the assignment, limitation and velocity setpoint groups.
		/// </summary>
		public override bool IsValid()
		{
			if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive.Value)
			{
				if (!Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.GetVar().Valid)
				{
					return false;
				}
			}

			// These five interfaces are the same list that IsFieldBusEnabled treats as fieldbus.
			// With CanOpen, for example, FixedValue1 is not checked at all.
			switch( Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value )
			{
			case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus:
			case CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen:
			case CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
			case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos:
			case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT:
				break;

			default:
				if (!IsFixedValueValid( Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue1 , Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1 , Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue1 ))
				{
					return false;
				}
				break;
			}

			// Unlike FixedValue1, FixedValue2 and FixedValue3 are validated for every control
			// interface.
			if (!IsFixedValueValid( Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue2 , Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2 , Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue2 ))
			{
				return false;
			}
			else if ( !IsFixedValueValid( Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue3 , Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3 , Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue3 ))
			{
				return false;
			}

			return Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.GetVar().Valid && Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.GetVar().Valid && Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.GetVar().Valid;
		}

		#region Copy and Paste
	
		/// <summary>
		/// Collects 24 variables from the global variable table by full name, each with its value
		/// as a string. These are the same 24 that PasteVariables writes back.
		/// </summary>
		public override CopyPasteVariable[] GetCopyVariables()
		{
			List<CopyPasteVariable> variableList = new List<CopyPasteVariable>();

			string variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput0.FullName;
			// The variable name serves both as the CopyPasteVariable key and as the index into
			// ServiceProvider.GlobalVariables, so the name must exist there.
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput1.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput2.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FieldBus.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue1.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue2.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue3.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.SynchronRevolution.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue1.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue2.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue3.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.RampConnections.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.PositiveAcceleration.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));
			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.PositiveDeceleration.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));
			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.NegativeAcceleration.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));
			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.NegativeDeceleration.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.FullName;
			variableList.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

			return variableList.ToArray();
		}

		/// <summary>
		/// When IsPastePossible rejects the set, nothing is written. Otherwise the value map is
		/// built once and then each variable is written by name.
		/// </summary>
		public override void PasteVariables(CopyPasteVariable[] pastedVariables)
		{
			if ( !IsPastePossible(pastedVariables) )
			{
				return;
			}

			SetupCopyPasteValueMap(pastedVariables);

			// Assignments are pasted before the Active flags, AddSelectorC and the limitation
			// function. The handlers on the assignment variables recompute those flags, so the
			// pasted flags are written after any such recomputation.
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput0.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput1.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput2.FullName);

			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FieldBus.FullName);

			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue1.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue2.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue3.FullName);

			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.SynchronRevolution.FullName);

			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue1.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue2.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue3.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3.FullName);

			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.FullName);

			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.RampConnections.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.PositiveAcceleration.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.PositiveDeceleration.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.NegativeAcceleration.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SetpointRamp.NegativeDeceleration.FullName);

			// Active is written before Function. UpdateTorqueLimitationControls, run when Active
			// changes, can force Function to Symmetric, and the pasted Function is applied after
			// that.
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.FullName);
			PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.FullName);
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose; base.Dispose runs in
			// both cases.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Recomputes AddSelectorC with the same rule as UpdateRevolutionSetpointControls:
		/// symmetric limitation, active velocity setpoint, and SelectorC assigned somewhere.
		/// Example: switching to Asymmetric sets AddSelectorC to false, and UpdateFixedValues then
		/// rebinds fixed values on SelectorC to the torque variables with "Percent".
		/// </summary>
		private void TorqueLimitationFunction_ValueChanged(object sender, EventArgs e)
		{
			bool isSymmetric			= !IsTorqueLimitationAsymmetric();
			bool velocityRegulation		= Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.Value;
			bool selectorCChecked		= IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorC);

			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.Value = isSymmetric && velocityRegulation && selectorCChecked;
			UpdateFixedValues();
		}

		/// <summary>
		/// Keeps the synchron revolution option for SelectorC enabled only while AddSelectorC is
		/// true.
		/// </summary>
		private void AddSelectorC_ValueChanged(object sender, EventArgs e)
		{
			UpdateSynchronRevolutionCheckBox();
		}

		/// <summary>
		/// This is the only path that redraws the diagram after initialisation; it fires on the
		/// velocity regulation variable obtained through GetVar().
		/// </summary>
		private void VelocityRegulation_ValueChanged(object sender, EventArgs e)
		{
			UpdateDiagram();
		}

		/// <summary>
		/// Re-derives AddSelectorC and switches the ramp off when the velocity setpoint becomes
		/// inactive.
		/// </summary>
		private void VelocitySetpointActive_ValueChanged(object sender, EventArgs e)
		{
			UpdateRevolutionSetpointControls();
		}

		/// <summary>
		/// Re-enables the radio buttons and may reset the function to Symmetric.
		/// </summary>
		private void TorqueLimitationActive_ValueChanged(object sender, EventArgs e)
		{
			UpdateTorqueLimitationControls();
		}

		/// <summary>
		/// An assignment change re-derives both Active flags first and then rebinds the fixed
		/// values. UpdateFixedValues reads the limitation function, which UpdateActivation may have
		/// reset.
		/// </summary>
		private void SelectorAssignments_ValueChanged(object sender, EventArgs e)
		{
			UpdateActivation();
			UpdateFixedValues();
		}

		/// <summary>
		/// Checks only the fixed value variable that the assignment actually uses. SelectorA uses
		/// the velocity value, SelectorB the torque value, and SelectorC the velocity value when
		/// AddSelectorC is true and the torque value otherwise. Any other assignment value passes
		/// without a check.
		/// </summary>
		private bool IsFixedValueValid( CMMPASVarsT.TypeSetpointSelectorValueAssignmentT fixedValueAssignment, CMMPASVarsT.TypeTorqueFixedT fixedValueTorque, CMMPASVarsT.TypeFixedVelocityT fixedValueVelocity )
		{
			switch (fixedValueAssignment.Value)
			{
				case CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorA:
					if  (!fixedValueVelocity.Valid)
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

		/// <summary>
		/// Only the Asymmetric enum value counts as asymmetric; every other value of Function is
		/// treated as symmetric by callers.
		/// </summary>
		private bool IsTorqueLimitationAsymmetric()
		{
			return Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.Value == CMMPASVarsT.TorqueLimitationFunctionEnum.Asymmetric;
		}

		/// <summary>
		/// True when any of the eight assignment variables (three analog inputs, three fixed
		/// values, fieldbus, synchron revolution) holds the given selector. The checks run in that
		/// order and stop at the first match; if none match, the result is false.
		/// </summary>
		private bool IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum selector)
		{
			if(IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput0))
			{
				return true;
			}
			else if(IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput1))
			{
				return true;
			}
			else if(IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.AnalogInput2))
			{
				return true;
			}
			else if(IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue1))
			{
				return true;
			}
			else if(IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue2))
			{
				return true;
			}
			else if(IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FixedValue3))
			{
				return true;
			}
			else if(IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.FieldBus))
			{
				return true;
			}
			else if(IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.SelectorAssignments.SynchronRevolution))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Plain equality between one assignment variable and the wanted selector.
		/// </summary>
		private bool IsSingleSelectorValueChecked( CMMPASVarsT.SetpointSelectorValueAssignmentEnum selector, CMMPASVarsT.TypeSetpointSelectorValueAssignmentT selectorValue )
		{
			if(selectorValue.Value == selector)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// For each of the three fixed values, binds the torque variable with "Percent" when the
		/// value feeds SelectorB, or SelectorC under asymmetric limitation; otherwise it binds the
		/// velocity variable with "Velocity". Example: FixedValue2 on SelectorC with Symmetric gets
		/// Velocity.FixedValue2 and "Velocity". The checked states are read from the selectors
		/// control, not from Params.
		/// </summary>
		private void UpdateFixedValues()
		{
			if( ( selectors.IsFixedValue1ForSelectorCChecked && IsTorqueLimitationAsymmetric() ) || selectors.IsFixedValue1ForSelectorBChecked )
			{
				selectors.FixedValue1ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1.FullName;
				selectors.FixedValue1UnitType = "Percent";
			}
			else
			{
				selectors.FixedValue1ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue1.FullName;
				selectors.FixedValue1UnitType = "Velocity";
			}

			if( ( selectors.IsFixedValue2ForSelectorCChecked && IsTorqueLimitationAsymmetric() ) || selectors.IsFixedValue2ForSelectorBChecked )
			{
				selectors.FixedValue2ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2.FullName;
				selectors.FixedValue2UnitType = "Percent";
			}
			else
			{
				selectors.FixedValue2ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue2.FullName;
				selectors.FixedValue2UnitType = "Velocity";
			}

			if( ( selectors.IsFixedValue3ForSelectorCChecked && IsTorqueLimitationAsymmetric() ) || selectors.IsFixedValue3ForSelectorBChecked )
			{
				selectors.FixedValue3ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3.FullName;
				selectors.FixedValue3UnitType = "Percent";
			}
			else
			{
				selectors.FixedValue3ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue3.FullName;
				selectors.FixedValue3UnitType = "Velocity";
			}
		}

		/// <summary>
		/// VelocitySetpoint.Active is true exactly when some source is assigned to SelectorA, and
		/// TorqueLimitation.Active when some source is assigned to SelectorB. The dependent
		/// controls are refreshed afterwards because both depend on these flags.
		/// </summary>
		private void UpdateActivation()
		{
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.Value = IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorA);
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.Value = IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorB);

			UpdateRevolutionSetpointControls();
			UpdateTorqueLimitationControls();
		}

		/// <summary>
		/// AddSelectorC requires an active velocity setpoint, non-asymmetric limitation and
		/// SelectorC assigned somewhere. An inactive velocity setpoint also clears
		/// SetpointRampActive, so IsValid then skips the ramp check.
		/// </summary>
		private void UpdateRevolutionSetpointControls() 
		{
			Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.Value = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.Value && !IsTorqueLimitationAsymmetric() && IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorC);
			if( !Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.Value )
			{
				Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive.Value = false;
			}
		}

		/// <summary>
		/// Symmetric is selectable whenever limitation is active, while Asymmetric also needs
		/// SelectorC to be assigned. Otherwise Function is forced to Symmetric, so an asymmetric
		/// setting never remains while its radio button is disabled. Example: removing the last
		/// SelectorC assignment resets Asymmetric to Symmetric.
		/// </summary>
		private void UpdateTorqueLimitationControls() 
		{
			radioButtonSymmetric.Enabled	= Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.Value;
			radioButtonAsymmetric.Enabled	= Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.Value && IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorC);
			if( !Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.Value || !IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorC) )
			{
				Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Function.Value = CMMPASVarsT.TorqueLimitationFunctionEnum.Symmetric;
			}
		}

		/// <summary>
		/// Mirrors AddSelectorC onto the selectors control; this runs from InitSP, OnSelection and
		/// the AddSelectorC handler.
		/// </summary>
		private void UpdateSynchronRevolutionCheckBox()
		{
			selectors.SynchronRevolutionForSelectorCEnabled = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.Value;
		}

		/// <summary>
		/// With the velocity setpoint active, the ramp flag picks the Ramp or non-ramp image
		/// family. Inside it, AddSelectorC takes precedence (with SelB when limitation is active),
		/// then asymmetric, then symmetric limitation, else the plain image. Example: active
		/// setpoint, ramp on, AddSelectorC off, symmetric limitation active gives
		/// SetpointSelectorRampSelB. With the setpoint inactive, the ramp flag and AddSelectorC are
		/// ignored.
		/// </summary>
		private void UpdateDiagram()
		{
			bool isTorqueLimitationActive = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.TorqueLimitation.Active.Value;
			if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.Active.Value)
			{
				bool isVelocitySetpointCActive = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.AddSelectorC.Value;
				if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.VelocityRegulation.VelocitySetpoint.SetpointRampActive.Value)
				{
					if (isVelocitySetpointCActive && !isTorqueLimitationActive)
					{
						pbxDiagram.Image = Resources.SetpointSelectorRampAddSelC;
					}
					else if (isVelocitySetpointCActive)
					{
						pbxDiagram.Image = Resources.SetpointSelectorRampAddSelCSelB;
					}
					else if (isTorqueLimitationActive && IsTorqueLimitationAsymmetric())
					{
						pbxDiagram.Image = Resources.SetpointSelectorRampAsym;
					}
					else if (isTorqueLimitationActive && !IsTorqueLimitationAsymmetric())
					{
						pbxDiagram.Image = Resources.SetpointSelectorRampSelB;
					}
					else
					{
						pbxDiagram.Image = Resources.SetpointSelectorRamp;
					}
				}
				else
				{
					if (isVelocitySetpointCActive && !isTorqueLimitationActive)
					{
						pbxDiagram.Image = Resources.SetpointSelectorAddSelC;
					}
					else if (isVelocitySetpointCActive)
					{
						pbxDiagram.Image = Resources.SetpointSelectorAddSelCSelB;
					}
					else if (isTorqueLimitationActive && IsTorqueLimitationAsymmetric())
					{
						pbxDiagram.Image = Resources.SetpointSelectorAsym;
					}
					else if (isTorqueLimitationActive && !IsTorqueLimitationAsymmetric())
					{
						pbxDiagram.Image = Resources.SetpointSelectorSelB;
					}
					else
					{
						pbxDiagram.Image = Resources.SetpointSelectorBase;
					}
				}
			}
			else
			{
				if (isTorqueLimitationActive && IsTorqueLimitationAsymmetric())
				{
					pbxDiagram.Image = Resources.SetpointSelectorOnlyAsym;
				}
                else if (isTorqueLimitationActive && !IsTorqueLimitationAsymmetric())
				{
					pbxDiagram.Image = Resources.SetpointSelectorOnlySelB;
				}
				else
				{
					pbxDiagram.Image = Resources.SetpointSelectorNone;
				}
			}
		}

		/// <summary>
		/// True only for the five fieldbus interfaces also listed in IsValid; any other interface
		/// value returns false.
		/// </summary>
		private bool IsFieldBusEnabled()
		{
			switch( Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value )
			{
			case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus:
			case CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen:
			case CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
			case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos:
			case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT:
				return true;
			}
			return false;
		}
	}
}
