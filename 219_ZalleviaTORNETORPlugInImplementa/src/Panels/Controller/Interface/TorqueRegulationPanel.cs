/*
 * Builds the settings page for torque regulation setpoint selection. It lays out a selector
 * control, a ramp control, a diagram picture and two labels, and keeps the device parameters that
 * depend on the user's assignments in step. InitSP subscribes to three parameter change events.
 * Each handler either recomputes derived flags (torque setpoint active, velocity limitation
 * active, AddSelectorC, ramp off) or swaps the diagram image, and CleanupSP removes the same
 * handlers again. The same parameter tree drives validation, the synchronisation units handed to
 * the communication adapter, and the copy and paste variable sets.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Data.Accessor;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.Interfaces.PlugInInterface.Methods;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;

using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface
{
    /// <summary>
    /// Page that binds the torque regulation parameters under Params.CmmpAs to its controls by
    /// overriding the CmmpAsMainPage hooks for setup, cleanup, translation, selection, validation,
    /// communication and copy and paste.
    /// </summary>
    public class TorqueRegulationPanel : CmmpAsMainPage
    {
        #region Declarations

        /// <summary>
        /// Ramp control placed to the right of the selectors; it is only created and positioned
        /// here.
        /// </summary>
        private TorqueRegulationSetpointRamp setpointRamp;
        /// <summary>
        /// Selector grid whose FixedValue1..3 ValueVar and UnitType properties start as null and
        /// are rewritten by UpdateFixedValues from its IsFixedValueNForSelectorBChecked flags.
        /// </summary>
        private TorqueRegulationSelectorsControl selectors;
        /// <summary>
        /// Holds the signal flow diagram that LoadDiagram replaces whenever the torque regulation
        /// value changes.
        /// </summary>
        private System.Windows.Forms.PictureBox pbxDiagram;
        private Zallevia.EditorSDK.Forms.Label labelTorqueSetpoint;
        private Zallevia.EditorSDK.Forms.Label labelVelocityLimitation;
        /// <summary>
        /// Stream behind the current diagram image. GDI+ needs the source stream to stay open for
        /// the life of an Image made with Image.FromStream, so it is kept here and disposed only
        /// when the next diagram replaces it.
        /// </summary>
        private System.IO.Stream diagramStream;

        #endregion

        #region Form initialisation
        /// <summary>
        /// Creates and places the controls, inside SuspendLayout and ResumeLayout so the control
        /// additions lay out once. Values set to null here, such as the selector fixed value
        /// bindings, the labels' TextVarLink and the help file, are filled in later by the
        /// constructor, InitSP and UpdateFixedValues.
        /// </summary>
        private void InitializeComponent()
        {
            this.setpointRamp = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.TorqueRegulationSetpointRamp();
            this.selectors = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.TorqueRegulationSelectorsControl();
            this.pbxDiagram = new System.Windows.Forms.PictureBox();
            this.labelTorqueSetpoint = new Zallevia.EditorSDK.Forms.Label();
            this.labelVelocityLimitation = new Zallevia.EditorSDK.Forms.Label();
            this.SuspendLayout();
            // 
            // setpointRamp
            // 
            this.setpointRamp.Command = null;
            this.setpointRamp.LinkedVar = null;
            this.setpointRamp.Location = new System.Drawing.Point(328, 8);
            this.setpointRamp.Name = "setpointRamp";
            this.setpointRamp.Size = new System.Drawing.Size(384, 160);
            this.setpointRamp.TabIndex = 1;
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
            // pbxDiagram
            // 
            this.pbxDiagram.Location = new System.Drawing.Point(16, 208);
            this.pbxDiagram.Name = "pbxDiagram";
            this.pbxDiagram.Size = new System.Drawing.Size(304, 128);
            this.pbxDiagram.TabIndex = 6;
            this.pbxDiagram.TabStop = false;
            // 
            // labelTorqueSetpoint
            // 
            this.labelTorqueSetpoint.Location = new System.Drawing.Point(328, 234);
            this.labelTorqueSetpoint.Name = "labelTorqueSetpoint";
            this.labelTorqueSetpoint.Size = new System.Drawing.Size(176, 23);
            this.labelTorqueSetpoint.TabIndex = 7;
            this.labelTorqueSetpoint.Text = "labelTorqueSetpoint";
            this.labelTorqueSetpoint.TextVarLink = null;
            // 
            // labelVelocityLimitation
            // 
            this.labelVelocityLimitation.Location = new System.Drawing.Point(328, 302);
            this.labelVelocityLimitation.Name = "labelVelocityLimitation";
            this.labelVelocityLimitation.Size = new System.Drawing.Size(176, 23);
            this.labelVelocityLimitation.TabIndex = 8;
            this.labelVelocityLimitation.Text = "labelVelocityLimitation";
            this.labelVelocityLimitation.TextVarLink = null;

            // 
            // TorqueRegulationPanel
            // 
            this.Controls.Add(this.labelVelocityLimitation);
            this.Controls.Add(this.labelTorqueSetpoint);
            this.Controls.Add(this.pbxDiagram);
            this.Controls.Add(this.selectors);
            this.Controls.Add(this.setpointRamp);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "TorqueRegulationPanel";
            this.Size = new System.Drawing.Size(811, 881);
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Builds the controls first so that HelpInfo exists before the help file name is assigned.
        /// </summary>
        public TorqueRegulationPanel()
        {
            InitializeComponent();
            // Uses the runtime type name, so a derived page reports its own name; this replaces
            // the null help file set in InitializeComponent.
            HelpInfo.HelpFile = this.GetType().Name;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Lets the base page set up first, then attaches the change handlers, then brings the
        /// diagram, the derived activation flags and the fixed value bindings up to date.
        /// UpdateDiagram runs before UpdateActivation, so the first image reflects the flags as
        /// stored. Later flag changes reach the diagram only through the TorqueRegulation change
        /// event.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            // The whole TorqueRegulation group redraws the diagram, the assignment group
            // recomputes activation and fixed value bindings, and the torque setpoint Active flag
            // recomputes AddSelectorC and the ramp flag.
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.GetVar().ValueChanged += new EventHandler(TorqueRegulation_ValueChanged);
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.GetVar().ValueChanged += new EventHandler(SelectorAssignments_ValueChanged);
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.ValueChanged += new EventHandler(TorqueSetpointActive_ValueChanged);

            // Fills the picture box before the page is shown; until this call pbxDiagram has no
            // image.
            UpdateDiagram();
            UpdateActivation();
            UpdateFixedValues();
        }

        /// <summary>
        /// Mirror of InitSP in reverse order: handlers first, then the base. Removing with a fresh
        /// delegate works because C# delegate equality compares target and method, so each line
        /// detaches the handler that InitSP attached on the same variable.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.GetVar().ValueChanged -= new EventHandler(TorqueRegulation_ValueChanged);
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.GetVar().ValueChanged -= new EventHandler(SelectorAssignments_ValueChanged);
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.ValueChanged -= new EventHandler(TorqueSetpointActive_ValueChanged);

            base.CleanupSP();
        }

        /// <summary>
        /// Binds the two labels to translation keys; their design-time Text stays only until the
        /// translation applies.
        /// </summary>
        protected override void SetupTranslations()
        {
            labelTorqueSetpoint.TranslationKey = Translations.IOConfigurationSetpointSelectorTorqueSetpoint.ID;
            labelVelocityLimitation.TranslationKey = Translations.IOConfigurationSetpointSelectorVelocityLimitation.ID;
        }

        /// <summary>
        /// On each page selection the activation flags and fixed value bindings are recomputed from
        /// the current assignments. The diagram is not redrawn here directly.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            UpdateActivation();
            UpdateFixedValues();
        }

        /// <summary>
        /// Builds a new adapter on every read, so its contents follow the current assignments and
        /// the unit types UpdateFixedValues last set on the selectors control.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // The entries collected here are converted with
                // ToArray(typeof(SynchronisationUnit)) at the end, so every added object must be a
                // SynchronisationUnit or a subclass, or the conversion throws
                // InvalidCastException.
                System.Collections.ArrayList list = new System.Collections.ArrayList();

                //Load all sources
                list.Add(new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorAnalogInput0.ID, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput0.FullName, ""));
                list.Add(new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorAnalogInput1.ID, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput1.FullName, ""));
                list.Add(new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorAnalogInput2.ID, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput2.FullName, ""));

                // These three entries carry the assignment parameters themselves; the value each
                // fixed value holds is added conditionally below under the same translation ID.
                list.Add(new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorFixedValue1.ID, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue1.FullName, ""));
                list.Add(new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorFixedValue2.ID, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue2.FullName, ""));
                list.Add(new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorFixedValue3.ID, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue3.FullName, ""));
                // A fixed value's setting is synchronised only when it is assigned to some
                // selector. The entry is read-only when UpdateFixedValues tagged it "Percent" (the
                // torque variable) and writable when tagged "Velocity". For example, FixedValue1
                // assigned to SelectorA with its selector B box unchecked becomes a read-only unit
                // on the torque FixedValue1 variable with unit type "Percent".
                if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue1.Value != CMMPASVarsT.SetpointSelectorValueAssignmentEnum.None)
                {
                    if (selectors.FixedValue1UnitType == "Percent")
                    {
                        list.Add(new SynchronisationUnitReadOnly(Translations.IOConfigurationSetpointSelectorFixedValue1.ID, selectors.FixedValue1ValueVar, selectors.FixedValue1UnitType));
                    }
                    else
                    {
                        list.Add(new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorFixedValue1.ID, selectors.FixedValue1ValueVar, selectors.FixedValue1UnitType));
                    }
                }
                // Same rule as for FixedValue1, applied to FixedValue2 and its binding on the
                // selectors control.
                if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue2.Value != CMMPASVarsT.SetpointSelectorValueAssignmentEnum.None)
                {
                    if (selectors.FixedValue2UnitType == "Percent")
                    {
                        list.Add(new SynchronisationUnitReadOnly(Translations.IOConfigurationSetpointSelectorFixedValue2.ID, selectors.FixedValue2ValueVar, selectors.FixedValue2UnitType));
                    }
                    else
                    {
                        list.Add(new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorFixedValue2.ID, selectors.FixedValue2ValueVar, selectors.FixedValue2UnitType));
                    }
                }
                // Same rule again for FixedValue3.
                if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue3.Value != CMMPASVarsT.SetpointSelectorValueAssignmentEnum.None)
                {
                    if (selectors.FixedValue3UnitType == "Percent")
                    {
                        list.Add(new SynchronisationUnitReadOnly(Translations.IOConfigurationSetpointSelectorFixedValue3.ID, selectors.FixedValue3ValueVar, selectors.FixedValue3UnitType));
                    }
                    else
                    {
                        list.Add(new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorFixedValue3.ID, selectors.FixedValue3ValueVar, selectors.FixedValue3UnitType));
                    }
                }
                // The synchron revolution assignment is listed after the fixed values; the
                // FieldBus assignment, which copy and paste include, is not in this list.
                list.Add(new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorSynchronRevolution.ID, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.SynchronRevolution.FullName, ""));

                //Acivate selectors
                list.Add(new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorActivate.ID, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.FullName, ""));
                // AddSelectorC follows the Active entry. Both are derived flags that
                // UpdateActivation and UpdateTorqueSetpointControls write from the assignments.
                list.Add(new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorAddSelectorC.ID, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.AddSelectorC.FullName, ""));

                //Velocity limitation
                list.Add(new SynchronisationUnit(Translations.IOConfigurationSetpointSelectorActivate.ID, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.VelocityLimitation.Active.FullName, ""));

                //Ramp 
                list.Add(new SynchronisationUnitSetpointRamp(Translations, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp, "TorqueRegulation"));

                // Accepted dataset-action-file types
                string[] uploadActions = { "UploadPageSetpointSelectorTorqueRegulation" };
                // Each array names the dataset-action-file types the adapter accepts for this
                // page, one for upload and one for download.
                string[] downloadActions = { "DownloadPageSetpointSelectorTorqueRegulation" };

                // The tree view setpoint selector translation ID and the action arrays are passed
                // with the collected units; the last argument is passed as false.
                CommunicationAdapter communication = new CommunicationAdapter(
                    Translations.TreeViewSetPointSelector.ID,
                    uploadActions,
                    downloadActions,
                    (SynchronisationUnit[])list.ToArray(typeof(SynchronisationUnit)),
                    false);
                return communication;
            }
        }

        /// <summary>
        /// Stops at the first invalid group: ramp, then the fixed values actually in use, then the
        /// assignment, velocity limitation and torque setpoint groups as a whole.
        /// </summary>
        public override bool IsValid()
        {
            // Setpoint Ramp
            if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive.Value)
            {
                // The ramp parameters matter only while the ramp is switched on; with
                // SetpointRampActive false an invalid ramp does not fail the page.
                if (!Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.GetVar().Valid)
                {
                    return false;
                }
            }

            // don't check fixed values if opmode is fix!
            switch (Params.CmmpAs.ApplicationData.Operation.ControlInterface.Value)
            {
                // For these five control interfaces the FixedValue1 check is skipped. The
                // FixedValue2 and FixedValue3 checks below run for every interface.
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT:
                    break;
                // Any other interface value, including ones not listed, gets the FixedValue1
                // check.
                default:
                    // Passes the torque and the velocity FixedValue1 so that IsFixedValueValid can
                    // pick whichever one the assignment actually uses.
                    if (!IsFixedValueValid(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue1, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue1))
                    {
                        return false;
                    }
                    break;
            }
            // Runs regardless of the control interface, with the FixedValue2 pair.
            if (!IsFixedValueValid(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue2, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue2))
            {
                return false;
            }
            // Runs regardless of the control interface, with the FixedValue3 pair; after this only
            // the three group-level Valid flags remain.
            if (!IsFixedValueValid(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue3, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue3))
            {
                return false;
            }

            // Other CMMP-AS parameters
            return Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.GetVar().Valid
                && Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.VelocityLimitation.GetVar().Valid
                && Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.GetVar().Valid;
        }


        /// <summary>
        /// Takes a snapshot of 19 variables, each stored as its full name and current string value
        /// read from ServiceProvider.GlobalVariables: eight assignments, three torque fixed values,
        /// three torque setpoint flags and five ramp values. PasteVariables writes back the same
        /// names in the same order.
        /// </summary>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            // Reused for each variable so that the name used for the lookup and the name stored
            // are the same string.
            string varName;

            // Selectors
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput0.FullName;
            // The value is read through the global variable table by full name rather than through
            // the Params tree, and is stored as a string.
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput1.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput2.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FieldBus.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue1.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue2.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue3.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.SynchronRevolution.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            // Only the torque fixed values are copied; the velocity fixed values and
            // VelocityLimitation.Active are not part of the set.
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));

            // Setpoint selector active, ramp active ...
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.FullName;
            // The three torque setpoint flags are copied as stored, although the page otherwise
            // derives Active and AddSelectorC from the assignments.
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.AddSelectorC.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));

            // Setpoint ramp
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.RampConnections.FullName;
            // Ramp connections come first, followed by the four acceleration and deceleration
            // values.
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.PositiveAcceleration.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.PositiveDeceleration.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.NegativeAcceleration.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));
            varName = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.NegativeDeceleration.FullName;
            list.Add(new CopyPasteVariable(varName, this.ServiceProvider.GlobalVariables[varName].Value.StringValue));

            // Return list of variables
            return (CopyPasteVariable[])list.ToArray(typeof(CopyPasteVariable));
        }

        /// <summary>
        /// Does nothing when IsPastePossible rejects the pasted set. Otherwise it writes each
        /// variable named in GetCopyVariables in the same order. Active is pasted before
        /// SetpointRampActive and AddSelectorC, so if writing Active triggers
        /// UpdateTorqueSetpointControls, the pasted ramp and AddSelectorC values are written after
        /// that recomputation.
        /// </summary>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            if (!IsPastePossible(pastedVariables))
            {
                return;
            }
            else
            {
                // Prepares the pasted values so that each following PasteValueIntoVariable call
                // can write the value stored under its full variable name.
                SetupCopyPasteValueMap(pastedVariables);

                // Selectors
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput0.FullName);
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput1.FullName);
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput2.FullName);
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FieldBus.FullName);
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue1.FullName);
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue2.FullName);
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue3.FullName);
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.SynchronRevolution.FullName);
                // Fixed values
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1.FullName);
                // Only torque fixed values are pasted, matching the copy set.
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2.FullName);
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3.FullName);

                // Setpoint selector active, ramp active ...
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.FullName);
                // The ramp flag is pasted after Active; UpdateTorqueSetpointControls clears it
                // whenever Active is false.
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive.FullName);
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.AddSelectorC.FullName);

                // ramps
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.RampConnections.FullName);
                // The remaining ramp values are pasted after the connections, as in the copy
                // order.
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.PositiveAcceleration.FullName);
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.PositiveDeceleration.FullName);
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.NegativeAcceleration.FullName);
                PasteValueIntoVariable(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SetpointRamp.NegativeDeceleration.FullName);
            }
        }

        #endregion Overrides

        #region Events

        /// <summary>
        /// Any change in the TorqueRegulation group redraws the diagram; flags are not recomputed
        /// here.
        /// </summary>
        private void TorqueRegulation_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateDiagram();
        }

        /// <summary>
        /// Keeps AddSelectorC and the ramp flag consistent with the new Active value.
        /// </summary>
        private void TorqueSetpointActive_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateTorqueSetpointControls();
        }

        /// <summary>
        /// An assignment change can turn selectors A, B or C on or off and can change which fixed
        /// value variable applies, so both are recomputed.
        /// </summary>
        private void SelectorAssignments_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateActivation();
            UpdateFixedValues();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Validates the fixed value that the assignment actually uses. SelectorA uses the torque
        /// value and SelectorB the velocity value. SelectorC uses velocity when AddSelectorC is set
        /// and torque otherwise. Any other assignment, including None, counts as valid.
        /// </summary>
        private bool IsFixedValueValid(CMMPASVarsT.TypeSetpointSelectorValueAssignmentT fixedValueAssignment, CMMPASVarsT.TypeTorqueFixedT fixedValueTorque, CMMPASVarsT.TypeFixedVelocityT fixedValueVelocity)
        {
            // AddSelectorC is read from the global parameter rather than passed in, so the result
            // for SelectorC depends on UpdateTorqueSetpointControls having run. For example,
            // FixedValue2 assigned to SelectorC with AddSelectorC true is valid only if the
            // velocity FixedValue2 is valid.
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
        /// Returns true when any of the eight assignment parameters equals the given selector,
        /// stopping at the first match. For example, if only AnalogInput1 is set to SelectorB, the
        /// call returns true for SelectorB and false for SelectorA and SelectorC.
        /// </summary>
        private bool IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum selector)
        {
            if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput0))
            {
                return true;
            }
            else if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput1))
            {
                return true;
            }
            else if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.AnalogInput2))
            {
                return true;
            }
            else if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue1))
            {
                return true;
            }
            else if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue2))
            {
                return true;
            }
            else if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FixedValue3))
            {
                return true;
            }
            else if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.FieldBus))
            {
                return true;
            }
            else if (IsSingleSelectorValueChecked(selector, Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.SelectorAssignments.SynchronRevolution))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Plain equality between one assignment parameter's value and the selector asked for.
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
        /// For each fixed value, the selectors control's selector B flag picks the velocity
        /// variable with unit "Velocity" and otherwise the torque variable with unit "Percent". The
        /// getter of CommunicationAdapter tests for the exact "Percent" string to choose a
        /// read-only unit, so the two must stay spelled alike.
        /// </summary>
        private void UpdateFixedValues()
        {
            // FixedValue1
            if (selectors.IsFixedValue1ForSelectorBChecked)
            {
                selectors.FixedValue1ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue1.FullName;
                selectors.FixedValue1UnitType = "Velocity";
            }
            else
            {
                selectors.FixedValue1ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue1.FullName;
                selectors.FixedValue1UnitType = "Percent";
            }

            // Fixed value 2
            if (selectors.IsFixedValue2ForSelectorBChecked)
            {
                selectors.FixedValue2ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue2.FullName;
                selectors.FixedValue2UnitType = "Velocity";
            }
            else
            {
                selectors.FixedValue2ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue2.FullName;
                selectors.FixedValue2UnitType = "Percent";
            }

            // Fixed value 3
            if (selectors.IsFixedValue3ForSelectorBChecked)
            {
                selectors.FixedValue3ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Velocity.FixedValue3.FullName;
                selectors.FixedValue3UnitType = "Velocity";
            }
            else
            {
                selectors.FixedValue3ValueVar = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.FixedValues.Torque.FixedValue3.FullName;
                selectors.FixedValue3UnitType = "Percent";
            }
        }

        /// <summary>
        /// A derived flag is on only when at least one input is assigned to its selector: SelectorA
        /// for the torque setpoint, SelectorB for velocity limitation. For example, FixedValue1 set
        /// to SelectorA, AnalogInput0 set to SelectorC and no input set to SelectorB gives Active
        /// true, VelocityLimitation false and then AddSelectorC true.
        /// </summary>
        private void UpdateActivation()
        {
            // Torque setpoint
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.Value = IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorA);
            // velocity limitation
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.VelocityLimitation.Active.Value = IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorB);
            // Called directly so that AddSelectorC and the ramp flag follow the Active value just
            // written, without relying on Active's own change handler.
            UpdateTorqueSetpointControls();
        }

        /// <summary>
        /// AddSelectorC is true only when the torque setpoint is active and some input is assigned
        /// to SelectorC. An inactive torque setpoint also forces the ramp off. This method never
        /// switches the ramp on.
        /// </summary>
        private void UpdateTorqueSetpointControls()
        {
            // Torque setpoint AddSelectorC
            Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.AddSelectorC.Value = (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.Value && IsSelectorValueChecked(CMMPASVarsT.SetpointSelectorValueAssignmentEnum.SelectorC));
            if (!Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.Value)
            {
                Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive.Value = false;
            }
        }

        /// <summary>
        /// Chooses one of ten embedded diagrams from three flags. When the torque setpoint is
        /// inactive only velocity limitation matters, giving two images. When it is active, ramp,
        /// AddSelectorC and velocity limitation pick one of eight. For example, Active true, ramp
        /// off, AddSelectorC true and velocity limitation off loads SetpointSelectorAddSelC.gif.
        /// </summary>
        private void UpdateDiagram()
        {
            // Velocity limitation is the selector B flag, which UpdateActivation sets when any
            // input uses SelectorB.
            bool selBactive = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.VelocityLimitation.Active.Value;

            // The ramp and AddSelectorC flags are read only inside this branch; when the torque
            // setpoint is inactive they do not affect the image.
            if(Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.Active.Value)
            {
                bool addC = Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.AddSelectorC.Value;
                if (Params.CmmpAs.Controller.IOConfiguration.SetpointSelector.TorqueRegulation.TorqueSetpoint.SetpointRampActive.Value)
                {
                    if (addC && !selBactive)
                    {
                        LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorRampAddSelC.gif");
                    }
                    else if (addC && selBactive)
                    {
                        LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorRampAddSelCSelB.gif");
                    }
                    else if (!addC && selBactive)
                    {
                        LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorRampSelB.gif");
                    }
                    else
                    {
                        LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorRamp.gif");
                    }
                }
                else
                {
                    if (addC && !selBactive)
                    {
                        LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorAddSelC.gif");
                    }
                    else if (addC && selBactive)
                    {
                        LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorAddSelCSelB.gif");
                    }
                    else if (!addC && selBactive)
                    {
                        LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorSelB.gif");
                    }
                    else
                    {
                        LoadDiagram("Zallevia.TORNETOR.PlugInImplementation.CmmpAs.EmbeddedResources.SetpointSelectorBase.gif");
                    }
                }
            }
            else
            {
                if (selBactive)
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
        /// The name must match a manifest resource of the executing assembly exactly, including its
        /// namespace prefix. The new image is installed before the old image and stream are
        /// disposed, so the picture box never holds a disposed image, and the new stream is kept
        /// open for as long as its image is shown.
        /// </summary>
        private void LoadDiagram(string name)
        {
            System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
            Image oldImage = pbxDiagram.Image;
            // Image.FromStream needs the stream to stay open for the image's lifetime, which is
            // why it is stored in diagramStream rather than disposed here.
            pbxDiagram.Image = Image.FromStream(stream);
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
            // The previous stream is released only now, after its image has been replaced and
            // disposed; on the first call there is none.
            if (diagramStream != null)
            {
                diagramStream.Dispose();
            }
            diagramStream = stream;
        }

        #endregion
    }
}
