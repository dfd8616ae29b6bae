/*
 * Implements a settings page for the torque regulation part of a drive's setpoint selector: it
 * maps the analog inputs, fieldbus, fixed values and synchronous revolution onto selectors A, B
 * and C, and shows a diagram matching the result. InitSP subscribes to three parameter change
 * events, and each change feeds back into the derived flags: TorqueSetpoint.Active follows
 * selector A, VelocityLimitation.Active follows selector B, and AddSelectorC follows selector C
 * while the torque setpoint is active. UpdateFixedValues points each fixed value row at either its
 * velocity or its torque variable. CommunicationAdapter reads that choice later to decide which
 * values are uploaded or downloaded and which of them are read-only. IsValid and the copy and
 * paste methods work directly on the same global parameter tree.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Zallevia.EditorSDK.Data.Events;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication.SynchronisationUnits;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Properties;
    using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;

    public class TorqueControlPage : CmmpAsMainPage
    {
        /// <summary>
        /// Child controls created in InitializeComponent; the Params tree, not these fields, holds
        /// the page's state, and the controls only present it.
        /// </summary>
        private TorqueRegulationSetpointRamp setpointRamp;
        private TorqueRegulationSelectorsControl selectors;
        /// <summary>
        /// Shows one of the selector diagram images chosen by UpdateDiagram; it stays empty until
        /// InitSP first calls that method.
        /// </summary>
        private PictureBox pbxDiagram;
        private Zallevia.EditorSDK.Forms.Label labelTorqueSetpoint;
        private Zallevia.EditorSDK.Forms.Label labelVelocityLimitation;

        /// <summary>
        /// Builds the controls, then gives both composite child controls the page's help file name
        /// so their help opens the same topic as the page.
        /// </summary>
        public TorqueControlPage()
        {
            this.InitializeComponent();

            this.HelpInfo.HelpFile = "TorqueControlPage";
            this.selectors.HelpInfo.HelpFile = this.HelpInfo.HelpFile;
            this.setpointRamp.HelpInfo.HelpFile = this.HelpInfo.HelpFile;
        }

        #region Designer

        /// <summary>
        /// Designer layout: the diagram spans y 259 to 387 (259 + 128) at the left, and the two
        /// labels sit at x 330 beside it. Each SetChildIndex(x, 0) moves x to the front, so after
        /// the sequence the front-to-back order is selectors, labelVelocityLimitation,
        /// labelTorqueSetpoint, pbxDiagram, setpointRamp. ResumeLayout(false) resumes layout
        /// without forcing an immediate pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.setpointRamp = new TorqueRegulationSetpointRamp();
            this.selectors = new TorqueRegulationSelectorsControl();
            this.pbxDiagram = new PictureBox();
            this.labelTorqueSetpoint = new Zallevia.EditorSDK.Forms.Label();
            this.labelVelocityLimitation = new Zallevia.EditorSDK.Forms.Label();
            ((ISupportInitialize)this.pbxDiagram).BeginInit();
            this.SuspendLayout();

            // setpointRamp
            this.setpointRamp.Command = null;
            this.setpointRamp.LinkedVar = null;
            this.setpointRamp.Location = new Point(330, 51);
            this.setpointRamp.Name = "setpointRamp";
            this.setpointRamp.Size = new Size(384, 160);
            this.setpointRamp.TabIndex = 1;

            // selectors
            this.selectors.Command = null;
            this.selectors.FixedValue1UnitType = null;
            this.selectors.FixedValue1ValueVar = null;
            this.selectors.FixedValue2UnitType = null;
            this.selectors.FixedValue2ValueVar = null;
            this.selectors.FixedValue3UnitType = null;
            this.selectors.FixedValue3ValueVar = null;
            this.selectors.LinkedVar = null;
            this.selectors.Location = new Point(10, 51);
            this.selectors.Margin = new Padding(10, 3, 3, 3);
            this.selectors.Name = "selectors";
            this.selectors.Size = new Size(280, 208);
            this.selectors.TabIndex = 0;

            // pbxDiagram
            this.pbxDiagram.Location = new Point(18, 259);
            this.pbxDiagram.Margin = new Padding(10, 3, 3, 3);
            this.pbxDiagram.Name = "pbxDiagram";
            this.pbxDiagram.Size = new Size(304, 128);
            this.pbxDiagram.TabIndex = 6;
            this.pbxDiagram.TabStop = false;

            // labelTorqueSetpoint
            this.labelTorqueSetpoint.DisplayFormat.ReadOnly = false;
            this.labelTorqueSetpoint.Location = new Point(330, 285);
            this.labelTorqueSetpoint.Name = "labelTorqueSetpoint";
            this.labelTorqueSetpoint.Size = new Size(176, 23);
            this.labelTorqueSetpoint.TabIndex = 7;
            this.labelTorqueSetpoint.Text = "labelTorqueSetpoint";
            this.labelTorqueSetpoint.TextVarLink = null;

            // labelVelocityLimitation
            this.labelVelocityLimitation.DisplayFormat.ReadOnly = false;
            this.labelVelocityLimitation.Location = new Point(330, 353);
            this.labelVelocityLimitation.Name = "labelVelocityLimitation";
            this.labelVelocityLimitation.Size = new Size(176, 23);
            this.labelVelocityLimitation.TabIndex = 8;
            this.labelVelocityLimitation.Text = "labelVelocityLimitation";
            this.labelVelocityLimitation.TextVarLink = null;

            // TorqueControlPage
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.selectors);
            this.Controls.Add(this.labelVelocityLimitation);
            this.Controls.Add(this.labelTorqueSetpoint);
            this.Controls.Add(this.pbxDiagram);
            this.Controls.Add(this.setpointRamp);
            this.Name = "TorqueControlPage";
            this.Size = new Size(1500, 647);
            this.Controls.SetChildIndex(this.setpointRamp, 0);
            this.Controls.SetChildIndex(this.pbxDiagram, 0);
            this.Controls.SetChildIndex(this.labelTorqueSetpoint, 0);
            this.Controls.SetChildIndex(this.labelVelocityLimitation, 0);
            this.Controls.SetChildIndex(this.selectors, 0);
            ((ISupportInitialize)this.pbxDiagram).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Plu-In Functions

        /// <summary>
        /// Handlers are attached before the first refresh, so a parameter change made by the
        /// refresh itself is already observed. UpdateDiagram runs before UpdateActivation, so the
        /// first image reflects the stored flags, and any change to them arrives later through the
        /// change events.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // Any change to the TorqueRegulation variable only redraws the diagram; selector
            // assignment changes get their own handler on the next line.
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.GetVar().ValueChanged += this.TorqueRegulation_ValueChanged;
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.GetVar().ValueChanged += this.SelectorAssignments_ValueChanged;
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.ValueChanged += this.TorqueSetpointActive_ValueChanged;

            this.UpdateDiagram();
            this.UpdateActivation();
            this.UpdateFixedValues();
        }

        /// <summary>
        /// Detaches exactly the three handlers added in InitSP, before base cleanup; any handler
        /// added there must be removed here too, or it would keep firing after the page is cleaned
        /// up.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.GetVar().ValueChanged -= this.TorqueRegulation_ValueChanged;
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.GetVar().ValueChanged -= this.SelectorAssignments_ValueChanged;
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.ValueChanged -= this.TorqueSetpointActive_ValueChanged;

            base.CleanupSP();
        }

        /// <summary>
        /// Both values of the bool are covered: a rotary axis (IsLinear false) labels the setpoint
        /// as torque, and a linear axis labels it as force. The velocity limit label key does not
        /// depend on the axis type.
        /// </summary>
        protected override void SetupTranslations()
        {
            switch (Params.CmmpAs.Configuration.Axis.IsLinear.Value)
            {
                case false:
                    this.labelTorqueSetpoint.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.TorqueSetpoint";
                    break;
                case true:
                    this.labelTorqueSetpoint.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.ForceSetpoint";
                    break;
            }

            this.labelVelocityLimitation.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.VelocityLimit";
        }

        /// <summary>
        /// Re-derives the activation flags and the fixed value variable bindings whenever the page
        /// is shown, so edits made elsewhere while the page was hidden are reflected; the diagram
        /// is not refreshed here.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            this.UpdateActivation();
            this.UpdateFixedValues();
        }

        /// <summary>
        /// Rebuilt on every get, so it reflects the current assignments and the unit types last set
        /// by UpdateFixedValues. The six assignment units always come first. Value units for fixed
        /// values are appended only for non-zero assignments, followed by the synchronous
        /// revolution, the three activation flags and the ramp unit. Example: FixedValue2 assigned
        /// to a selector with unit type "Percent" adds a read-only unit for the torque fixed value
        /// 2 variable; with "Velocity" it adds a normal unit for the velocity variable.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                List<SynchronisationUnit> toWrite = new List<SynchronisationUnit>
                                                    {
                                                        new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.AnalogInput0", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput0.FullName),
                                                        new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.AnalogInput1", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput1.FullName),
                                                        new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.AnalogInput2", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput2.FullName),
                                                        new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.FixedValue1", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue1.FullName), 
                                                        new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.FixedValue2", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue2.FullName),
                                                        new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.FixedValue3", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue3.FullName),
                                                    };

                // The value of fixed value 1 is synchronised only when its assignment is non-zero
                // and the control interface is not one of the five fieldbus types listed in
                // IsFieldBusEnabled; IsValid skips its check for the same interfaces.
                if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue1.Value != 0)
                {
                    if (!this.IsFieldBusEnabled())
                    {
                        // A null unit type, as the designer leaves it before UpdateFixedValues has
                        // run, is not equal to "Percent" and so takes the normal, writable branch.
                        if (this.selectors.FixedValue1UnitType == "Percent")
                        {
                            toWrite.Add(new SynchronisationUnitReadOnly("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.FixedValue1", this.selectors.FixedValue1ValueVar, this.selectors.FixedValue1UnitType));
                        }
                        else
                        {
                            toWrite.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.FixedValue1", this.selectors.FixedValue1ValueVar, this.selectors.FixedValue1UnitType));
                        }
                    }
                }

                // Unlike fixed value 1, fixed values 2 and 3 are added whenever their assignment
                // is non-zero, whatever the control interface.
                if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue2.Value != 0)
                {
                    if (this.selectors.FixedValue2UnitType == "Percent")
                    {
                        toWrite.Add(new SynchronisationUnitReadOnly("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.FixedValue2", this.selectors.FixedValue2ValueVar, this.selectors.FixedValue2UnitType));
                    }
                    else
                    {
                        toWrite.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.FixedValue2", this.selectors.FixedValue2ValueVar, this.selectors.FixedValue2UnitType));
                    }
                }

                if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue3.Value != 0)
                {
                    if (this.selectors.FixedValue3UnitType == "Percent")
                    {
                        toWrite.Add(new SynchronisationUnitReadOnly("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.FixedValue3", this.selectors.FixedValue3ValueVar, this.selectors.FixedValue3UnitType));
                    }
                    else
                    {
                        toWrite.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.FixedValue3", this.selectors.FixedValue3ValueVar, this.selectors.FixedValue3UnitType));
                    }
                }

                toWrite.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.SynchronVelocity", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.SynchronRevolution.FullName));

                // Both activation flags are synchronised under the same "Activate" text key; only
                // the variable names tell them apart.
                toWrite.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.Activate", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.FullName));
                toWrite.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.AddSelectorC", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.AddSelectorC.FullName));

                toWrite.Add(new SynchronisationUnit("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.TorqueControlPage.Text.Activate", Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.VelocityLimitation.Active.FullName));
            
                // A single unit carries both the ramp enable flag and the ramp parameter group,
                // tagged with the "TorqueRegulation" name.
                toWrite.Add(new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Communication.SynchronisationUnits.SynchronisationUnitSetpointRamp(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp, "TorqueRegulation"));

                // Upload and download each use one named page command, and the title key is shared
                // with the setpoint selector tab page.
                return new CommunicationAdapter("CmmpAs.UI.ParameterPages.Controller.IO.SetpointSelector.SetpointSelectorTabablePage.Title", new string[] { "UploadPageSetpointSelectorTorqueRegulation" }, new string[] { "DownloadPageSetpointSelectorTorqueRegulation" }, toWrite.ToArray());
            }
        }

        /// <summary>
        /// Checks run in order and the first failure returns false. The ramp group is checked only
        /// while the ramp is enabled, fixed value 1 only outside the five fieldbus interfaces, and
        /// fixed values 2 and 3 always. Finally the assignment, velocity limitation and torque
        /// setpoint groups must all be valid.
        /// </summary>
        public override bool IsValid()
        {
            if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive.Value)
            {
                if (!Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.GetVar().Valid)
                {
                    return false;
                }
            }

            // The same five interfaces as IsFieldBusEnabled; for them the fixed value 1 check is
            // skipped entirely.
            switch (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value)
            {
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT:
                    break;
                default:
                    if (!this.IsFixedValueValid(
                         Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue1,
                         Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1,
                         Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue1))
                    {
                        return false;
                    }

                    break;
            }

            // Each fixed value is checked against both its torque and its velocity variable, and
            // IsFixedValueValid picks which one matters from the assignment.
            if (!this.IsFixedValueValid(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue2, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue2))
            {
                return false;
            }
            else if (!this.IsFixedValueValid(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue3, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue3))
            {
                return false;
            }

            // Reached only when all fixed value checks passed; the three group validity flags are
            // combined with short-circuit and.
            return Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.GetVar().Valid && Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.VelocityLimitation.GetVar().Valid && Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.GetVar().Valid;
        }

        #endregion

        #region Copy & Paste Functions

        /// <summary>
        /// Collects nineteen variables as name and string value pairs, each looked up in the global
        /// variables by its full name: the eight assignment slots, the three torque fixed values,
        /// the three torque setpoint flags and the five ramp parameters. PasteVariables writes back
        /// the same list in the same order.
        /// </summary>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            var result = new System.Collections.Generic.List<CopyPasteVariable>();

            string variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput0.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput1.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput2.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FieldBus.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue1.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue2.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue3.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));
            
            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.SynchronRevolution.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.AddSelectorC.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.RampConnections.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.PositiveAcceleration.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.PositiveDeceleration.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.NegativeAcceleration.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            variableName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.NegativeDeceleration.FullName;
            result.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            return result.ToArray();
        }

        /// <summary>
        /// Does nothing unless the base accepts the pasted set. Otherwise it builds the
        /// name-to-value map once, then writes each of the nineteen copied names. Assignments are
        /// written before the Active and AddSelectorC flags, so within this method the pasted flag
        /// values are the last ones written to those variables.
        /// </summary>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            if (!this.IsPastePossible(pastedVariables))
            {
                return;
            }

            this.SetupCopyPasteValueMap(pastedVariables);

            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput0.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput1.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput2.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FieldBus.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue1.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue2.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue3.FullName);    
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.SynchronRevolution.FullName);
    
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3.FullName);
    
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.AddSelectorC.FullName);
    
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.RampConnections.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.PositiveAcceleration.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.PositiveDeceleration.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.NegativeAcceleration.FullName);
            this.PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.NegativeDeceleration.FullName);
        }

        #endregion

        #region Private functions and eventhandlers

        /// <summary>
        /// Any change to the TorqueRegulation variable only redraws the diagram.
        /// </summary>
        private void TorqueRegulation_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateDiagram();
        }

        /// <summary>
        /// Keeps AddSelectorC and the ramp enable flag consistent with the torque setpoint
        /// activation.
        /// </summary>
        private void TorqueSetpointActive_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateTorqueSetpointControls();
        }

        /// <summary>
        /// An assignment change can switch selectors A, B or C on or off and can change which fixed
        /// values belong to selector B, so both derived states are recomputed.
        /// </summary>
        private void SelectorAssignments_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateActivation();
            this.UpdateFixedValues();
        }

        /// <summary>
        /// Returns false only when the variable that the assignment actually drives is invalid:
        /// torque for selector A, velocity for selector B, and for selector C whichever the comment
        /// below names. Any other assignment value, such as an unassigned slot, returns true
        /// without looking at either variable.
        /// </summary>
        private bool IsFixedValueValid(CMMPASVarsT.TypeSetpointSelectorValueAssignmentT fixedValueAssignment, CMMPASVarsT.TypeTorqueFixedT fixedValueTorque, CMMPASVarsT.TypeFixedVelocityT fixedValueVelocity)
        {
            switch (fixedValueAssignment.Value)
            {
                case CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorA:
                    if (!fixedValueTorque.Valid)
                    {
                        return false;
                    }

                    break;
                case CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorB:
                    if (!fixedValueVelocity.Valid)
                    {
                        return false;
                    }

                    break;
                case CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorC:
                    // For selector C, the choice of which fixed value must be valid depends on
                    // AddSelectorC. With C added, the velocity fixed value is checked; otherwise
                    // the torque value is checked.
                    if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.AddSelectorC.Value)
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
        /// True if any of the eight assignment slots (three analog inputs, three fixed values,
        /// fieldbus, synchronous revolution) holds the given selector; it stops at the first match.
        /// Example: AnalogInput1 set to SelectorA makes the SelectorA query true after the second
        /// check.
        /// </summary>
        private bool IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum selector)
        {
            if (this.IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput0))
            {
                return true;
            }

            if (this.IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput1))
            {
                return true;
            }

            if (this.IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput2))
            {
                return true;
            }

            if (this.IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue1))
            {
                return true;
            }

            if (this.IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue2))
            {
                return true;
            }

            if (this.IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue3))
            {
                return true;
            }

            if (this.IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FieldBus))
            {
                return true;
            }

            if (this.IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.SynchronRevolution))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Plain equality of the slot's current assignment with the queried selector.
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
        /// For each fixed value row, the selectors control reports whether it is assigned to
        /// selector B. If so, the row is bound to the velocity fixed value with unit "Velocity";
        /// otherwise it is bound to the torque fixed value with unit "Percent".
        /// CommunicationAdapter relies on exactly these unit strings to choose read-only or
        /// writable units, so renaming them changes synchronisation.
        /// </summary>
        private void UpdateFixedValues()
        {
            if (this.selectors.IsFixedValue1ForSelectorBChecked)
            {
                this.selectors.FixedValue1ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue1.FullName;
                this.selectors.FixedValue1UnitType = "Velocity";
            }
            else
            {
                this.selectors.FixedValue1ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1.FullName;
                this.selectors.FixedValue1UnitType = "Percent";
            }

            if (this.selectors.IsFixedValue2ForSelectorBChecked)
            {
                this.selectors.FixedValue2ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue2.FullName;
                this.selectors.FixedValue2UnitType = "Velocity";
            }
            else
            {
                this.selectors.FixedValue2ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2.FullName;
                this.selectors.FixedValue2UnitType = "Percent";
            }

            if (this.selectors.IsFixedValue3ForSelectorBChecked)
            {
                this.selectors.FixedValue3ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue3.FullName;
                this.selectors.FixedValue3UnitType = "Velocity";
            }
            else
            {
                this.selectors.FixedValue3ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3.FullName;
                this.selectors.FixedValue3UnitType = "Percent";
            }
        }

        /// <summary>
        /// Selector A in any slot turns the torque setpoint on, and selector B in any slot turns
        /// velocity limitation on; both flags are overwritten every time, so they cannot be set
        /// independently of the assignments. The explicit call afterwards recomputes AddSelectorC
        /// from the new Active value, whether or not the assignment raised a change event.
        /// </summary>
        private void UpdateActivation()
        {
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.Value = this.IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorA);
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.VelocityLimitation.Active.Value = this.IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorB);
            this.UpdateTorqueSetpointControls();
        }

        /// <summary>
        /// AddSelectorC is true only while the torque setpoint is active and some slot holds
        /// selector C. Example: Active false with FixedValue3 on SelectorC still yields false. An
        /// inactive torque setpoint also forces the ramp off, but an active one never turns the
        /// ramp on.
        /// </summary>
        private void UpdateTorqueSetpointControls()
        {
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.AddSelectorC.Value = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.Value && this.IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorC);

            if (!Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.Value)
            {
                Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive.Value = false;
            }
        }

        /// <summary>
        /// Chooses one of ten images from three flags. With the torque setpoint active there are
        /// four images with the ramp on and four without, each picked by AddSelectorC and selector
        /// B. With it inactive, only selector B matters. Example: active, ramp off, AddSelectorC
        /// true, selector B false gives the AddSelC image without ramp.
        /// </summary>
        private void UpdateDiagram()
        {
            bool selectorBChecked = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.VelocityLimitation.Active.Value;

            if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.Value)
            {
                bool addSelectorCChecked = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.AddSelectorC.Value;

                if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive.Value)
                {
                    // The first branch takes AddSelectorC without B, so the second branch is
                    // reached only when both AddSelectorC and B are set.
                    if (addSelectorCChecked && !selectorBChecked)
                    {
                        this.pbxDiagram.Image = Resources.SetpointSelectorRampAddSelC;
                    }
                    else if (addSelectorCChecked)
                    {
                        this.pbxDiagram.Image = Resources.SetpointSelectorRampAddSelCSelB;
                    }
                    else if (selectorBChecked)
                    {
                        this.pbxDiagram.Image = Resources.SetpointSelectorRampSelB;
                    }
                    else
                    {
                        this.pbxDiagram.Image = Resources.SetpointSelectorRamp;
                    }
                }
                else
                {
                    if (addSelectorCChecked && !selectorBChecked)
                    {
                        this.pbxDiagram.Image = Resources.SetpointSelectorAddSelC;
                    }
                    else if (addSelectorCChecked)
                    {
                        this.pbxDiagram.Image = Resources.SetpointSelectorAddSelCSelB;
                    }
                    else if (selectorBChecked)
                    {
                        this.pbxDiagram.Image = Resources.SetpointSelectorSelB;
                    }
                    else
                    {
                        this.pbxDiagram.Image = Resources.SetpointSelectorBase;
                    }
                }
            }
            else
            {
                if (selectorBChecked)
                {
                    this.pbxDiagram.Image = Resources.SetpointSelectorOnlySelB;
                }
                else
                {
                    this.pbxDiagram.Image = Resources.SetpointSelectorNone;
                }
            }
        }

        /// <summary>
        /// True for exactly the five listed control interfaces and false for every other value;
        /// CommunicationAdapter uses it to leave out the fixed value 1 unit.
        /// </summary>
        private bool IsFieldBusEnabled()
        {
            switch (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value)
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
        
        #endregion
    }
}
