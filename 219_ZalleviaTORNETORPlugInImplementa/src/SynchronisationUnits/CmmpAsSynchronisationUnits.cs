/*
 * Defines specialised synchronisation units that group several variables and render them as one
 * device string and one display string. Each device-value method reads from the cloned collections
 * (GlobalVariablesClone or ParamsClone), and each display-value method reads from the live ones
 * (GlobalVariables or Params). Every constructor passes a null variable array to the base and then
 * registers its variables with AddSynchronizedVariables in a fixed order, and the overrides depend
 * on those positions. The optional, ramp and position-table units gate their output on a flag or
 * predicate and fall back to "-" or a translated message, while the positive/negative unit always
 * formats a range.
 */
using System;
using System.Text;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Data;

#pragma warning disable 1591    // documentation not required

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits
{
    /// <summary>
    /// Shows a value only while it is enabled, either by a checkbox bool variable or by a
    /// predicate. The variable layout differs by constructor: with a checkbox, index 0 is the flag
    /// and index 1 is the value; with a predicate, index 0 is the value.
    /// </summary>
    public class SynchronisationUnitOptional : SynchronisationUnit
    {
        /// <summary>
        /// Stays null only when the checkbox constructor was used, and the value methods test it
        /// for null to pick which variable layout applies.
        /// </summary>
        private EnabledDelegate enabledMethod;

        /// <summary>
        /// Receives the cloned collection when the device value is built and the live collection
        /// when the display value is built.
        /// </summary>
        public delegate bool EnabledDelegate(VariableCollection variables);

        // Checkbox value for boolvar and value for the ID with unit
        public SynchronisationUnitOptional(CheckBox checkBox, ValuePanel valuePanel) 
            : base (valuePanel.LabelTranslationKey, (SynchronizedVariable[])null)
        {
            if (checkBox == null)
            {
                throw new ArgumentNullException("checkBox");
            }

            if (valuePanel == null)
            {
                throw new ArgumentNullException("valuePanel");
            }

            // The flag must come first and the value second, because GetDeviceValue and
            // GetDisplayValue read variables[0] by name as the flag and format variables[1].
            AddSynchronizedVariables(
                new SynchronizedVariable(checkBox.CheckedVar, null, SyncAction.NotSync), 
                new SynchronizedVariable(valuePanel.ValueVar, valuePanel.UnitType, SyncAction.NotSync)
                );


            // Details are cleared here and in the other two constructors, unlike the ramp and
            // position-table units, which set them.
            ShowDetails = false;
        }

        // controlled by a predicate, the value is a valuepanel
        public SynchronisationUnitOptional(EnabledDelegate enabledMethod, ValuePanel valuePanel)
            : base(valuePanel.LabelTranslationKey, (SynchronizedVariable[])null)
        {
            if (enabledMethod == null)
            {
                throw new ArgumentNullException("enabledMethod");
            }

            if (valuePanel == null)
            {
                throw new ArgumentNullException("valuePanel");
            }

            // Only the value is registered, so variables[0] is the value in the predicate branch
            // of the value methods.
            AddSynchronizedVariables(
                new SynchronizedVariable(valuePanel.ValueVar, valuePanel.UnitType, SyncAction.NotSync)
                );

            this.enabledMethod = enabledMethod;
            ShowDetails = false;
        }

        // value for the ID with unit
        public SynchronisationUnitOptional(EnabledDelegate enabledMethod, string translationKey, string valueVariable, string unitType)
            : base(translationKey, (SynchronizedVariable[])null)
        {
            if (enabledMethod == null)
            {
                throw new ArgumentNullException("enabledMethod");
            }

            // Same single-variable layout as the panel overload, but built from a raw variable
            // name and unit type, which are passed on unchecked.
            AddSynchronizedVariables(
                new SynchronizedVariable(valueVariable, unitType, SyncAction.NotSync)
                );

            this.enabledMethod = enabledMethod;
            ShowDetails = false;
        }

        public override string GetDeviceValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            // Positions come from the constructor that ran, so the branch below must match that
            // layout.
            SynchronizedVariable[] variables = this.GetSynchronizedVariables();

            if (enabledMethod != null)
            {
                // The predicate sees the cloned collection, so the device side can be enabled
                // while the display side is not, and the reverse.
                if (enabledMethod(plugin.DrivesDataManager.GlobalVariablesClone))
                {
                    return variables[0].GetDeviceValue(plugin);
                }
            }
            else
            {
                // In checkbox mode the flag is looked up by the name of variables[0] in the cloned
                // collection. When its BoolValue is true the value at index 1 is returned.
                if (plugin.DrivesDataManager.GlobalVariablesClone[variables[0].VariableName].Value.BoolValue)
                {
                    return variables[1].GetDeviceValue(plugin);
                }
            }
            // A disabled value is shown as "-" instead of its stored content.
            return "-";
        }

        public override string GetDisplayValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            SynchronizedVariable[] variables = this.GetSynchronizedVariables();

            if (enabledMethod != null)
            {
                // Same decision as the device side, but evaluated against the live GlobalVariables
                // collection.
                if (enabledMethod(plugin.DrivesDataManager.GlobalVariables))
                {
                    return variables[0].GetDisplayValue(plugin);
                }
            }
            else
            {
                // Checkbox mode on the display side reads the flag from the live collection, not
                // the clone.
                if (plugin.DrivesDataManager.GlobalVariables[variables[0].VariableName].Value.BoolValue)
                {
                    return variables[1].GetDisplayValue(plugin);
                }
            }
            return "-";
        }
    }

    /// <summary>
    /// All constructors forward unchanged to the base, so the only difference from a plain unit is
    /// the set of allowed synchronisation actions.
    /// </summary>
    public class SynchronisationUnitReadOnly : SynchronisationUnit
    {
        public SynchronisationUnitReadOnly(string translationKey, SynchronizedVariable[] synchronizedVariables)
            : base(translationKey, synchronizedVariables)
        {
        }

        public SynchronisationUnitReadOnly(string translationKey, string variable, string unitType) 
            : base(translationKey, variable, unitType)
        {
        }

        public SynchronisationUnitReadOnly(ValuePanel valuePanel)
            :base(valuePanel)
        {
        }

        public SynchronisationUnitReadOnly(ComboPanel comboPanel)
            : base(comboPanel)
        {
        }

        public SynchronisationUnitReadOnly(CheckBox checkBox)
            : base(checkBox)
        {
        }

        /// <summary>
        /// Reports UploadToDevice whatever actions the individual variables were registered with.
        /// </summary>
        public override SyncAction SyncActionsAllowed
        {
            get
            {
                return SyncAction.UploadToDevice;
            }
        }
    }
    /// <summary>
    /// Summarises a setpoint ramp as one line of labelled acceleration and deceleration values, or
    /// as a translated "false" text when the ramp is disabled.
    /// </summary>
    public class SynchronisationUnitSetpointRamp : SynchronisationUnit
    {
        /// <summary>
        /// Kept separately so the value methods can look up the enable flag by FullName without
        /// indexing the variable array.
        /// </summary>
        private BoolVar m_rampEnabled;

        /// <summary>
        /// Velocity-regulation overload. It uses the same translation ID and variable layout as the
        /// torque-regulation overload below.
        /// </summary>
        public SynchronisationUnitSetpointRamp(CMMPASTranslationTable translations, BoolVar rampEnabled, CMMPASVarsT.CmmpAsT.ControllerT.IOConfigurationT.SetpointSelectorT.VelocityRegulationT.ISetpointRampT setpointRamp, string unitType)
            : base(translations.IOConfigurationSetpointSelectorSetpointRamp.ID, (SynchronizedVariable[])null)
        {
            m_rampEnabled = rampEnabled;

            // Layout is fixed: 0 is the enable flag, 1 is the ramp connections, and 2 to 5 are the
            // four acceleration and deceleration values. Only indices 2 to 5 carry the unit type
            // and UploadToDevice, and the loops below skip index 1 by position.
            AddSynchronizedVariables(
                new SynchronizedVariable(rampEnabled.FullName, null, SyncAction.NotSync),
                new SynchronizedVariable(setpointRamp.RampConnections.FullName, null, SyncAction.NotSync),
                new SynchronizedVariable(setpointRamp.PositiveAcceleration.FullName, unitType, SyncAction.UploadToDevice),
                new SynchronizedVariable(setpointRamp.PositiveDeceleration.FullName, unitType, SyncAction.UploadToDevice),
                new SynchronizedVariable(setpointRamp.NegativeAcceleration.FullName, unitType, SyncAction.UploadToDevice),
                new SynchronizedVariable(setpointRamp.NegativeDeceleration.FullName, unitType, SyncAction.UploadToDevice)
            );
            
            ShowDetails = true;
        }

        /// <summary>
        /// Torque-regulation overload. It differs from the velocity one only in the type of the
        /// ramp parameter.
        /// </summary>
        public SynchronisationUnitSetpointRamp(CMMPASTranslationTable translations, BoolVar rampEnabled, CMMPASVarsT.CmmpAsT.ControllerT.IOConfigurationT.SetpointSelectorT.TorqueRegulationT.ISetpointRampT setpointRamp, string unitType)
            : base(translations.IOConfigurationSetpointSelectorSetpointRamp.ID, (SynchronizedVariable[])null)
        {
            m_rampEnabled = rampEnabled;

            AddSynchronizedVariables(
                new SynchronizedVariable(rampEnabled.FullName, null, SyncAction.NotSync),
                new SynchronizedVariable(setpointRamp.RampConnections.FullName, null, SyncAction.NotSync),
                new SynchronizedVariable(setpointRamp.PositiveAcceleration.FullName, unitType, SyncAction.UploadToDevice),
                new SynchronizedVariable(setpointRamp.PositiveDeceleration.FullName, unitType, SyncAction.UploadToDevice),
                new SynchronizedVariable(setpointRamp.NegativeAcceleration.FullName, unitType, SyncAction.UploadToDevice),
                new SynchronizedVariable(setpointRamp.NegativeDeceleration.FullName, unitType, SyncAction.UploadToDevice)
            );

            ShowDetails = true;
        }

        public override string GetDeviceValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            // The enable flag is read from the cloned collection. When it is false, the whole unit
            // collapses to the SyncDialogBoolValueFalse message.
            if (plugin.DrivesDataManager.GlobalVariablesClone[m_rampEnabled.FullName].Value.BoolValue == true)
            {
                StringBuilder builder = new StringBuilder();

                // The ramp connections entry is left out
                SynchronizedVariable[] variables = this.GetSynchronizedVariables();
                // Walks all six entries and skips only index 1, so the enable flag at index 0 is
                // still listed. With six variables the result has five parts, for example "tr0v0,
                // tr2v2, tr3v3, tr4v4, tr5v5".
                for (int index = 0; index < variables.Length; index++)
                {
                    if (index == 1)
                        continue;

                    string value = variables[index].GetDeviceValue(plugin);
                    // The separator is added before every part except the first, so the string
                    // never starts or ends with a comma.
                    if (builder.Length > 0) builder.Append(", ");

                    // Translation and value are joined directly with no space, so any separator
                    // has to come from the translated text itself.
                    builder.Append(variables[index].GetTranslation(plugin) + value);
                }

                return builder.ToString();
            }
            else
                return TranslationsAccessor.GetTranslations(plugin.DataManager).SyncDialogBoolValueFalse.TranslatedMsg;
        }

        public override string GetDisplayValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            // Display side of the same formatting, gated by the flag in the live collection.
            if (plugin.DrivesDataManager.GlobalVariables[m_rampEnabled.FullName].Value.BoolValue == true)
            {
                StringBuilder builder = new StringBuilder();

                // The ramp connections entry is left out
                SynchronizedVariable[] variables = this.GetSynchronizedVariables();
                for (int index = 0; index < variables.Length; index++)
                {
                    if (index == 1)
                        continue;

                    // Display values are used here, so the units and format may differ from the
                    // device string built above.
                    string value = variables[index].GetDisplayValue(plugin);
                    if (builder.Length > 0) builder.Append(", ");

                    builder.Append(variables[index].GetTranslation(plugin) + value);
                }

                return builder.ToString();
            }
            else
                return TranslationsAccessor.GetTranslations(plugin.DataManager).SyncDialogBoolValueFalse.TranslatedMsg;
        }
    }
    /// <summary>
    /// One row of the position table shown as a single unit. It is labelled by row number, gated by
    /// the row's DisplayEnable flag and set to show differences only.
    /// </summary>
    public class SynchronisationUnitPositionTableEntry : SynchronisationUnit
    {
        /// <summary>
        /// Zero-based index into PositionList. GetTranslation adds one for the visible number.
        /// </summary>
        private int row;  // position

        /// <summary>
        /// An empty translation key is passed because GetTranslation is overridden to build the
        /// label from the row number.
        /// </summary>
        public SynchronisationUnitPositionTableEntry(ICMMPASVarsT parameters, CMMPASTranslationTable translations, int row, bool courseProgram, bool flyingSaw, bool analogPositioning)
            : base("", (SynchronizedVariable[])null)
        {
            // general
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            // The row's DisplayEnable variable is added first, built only from its name, with no
            // translation key, unit or action.
            list.Add(new HiddenSynchronizedVariable(
                        parameters.CmmpAs.Controller.PositionTable.PositionList[row].DisplayEnable.FullName
                     ));
            // From here on the four-argument form is used, with the translation ID first, so each
            // field carries its own label for the details view.
            list.Add(new SynchronizedVariable(translations.PositionDetailsPositionType.ID,
                        parameters.CmmpAs.Controller.PositionTable.PositionList[row].Mode.FullName,
                        null,
                        SyncAction.NotSync));
            list.Add(new SynchronizedVariable(translations.PositionDialogPosition.ID,
                        parameters.CmmpAs.Controller.PositionTable.PositionList[row].Position.FullName,
                        "Position",
                        SyncAction.NotSync));
            list.Add(new SynchronizedVariable(translations.PositionDialogVelocity.ID,
                        parameters.CmmpAs.Controller.PositionTable.PositionList[row].Velocity.FullName,
                        "Velocity",
                        SyncAction.NotSync));
            list.Add(new SynchronizedVariable(translations.PositionDialogAcceleration.ID,
                        parameters.CmmpAs.Controller.PositionTable.PositionList[row].Acceleration.FullName,
                        "Acceleration",
                        SyncAction.NotSync));
            // Deceleration is registered with the "Acceleration" unit type, the same as the
            // acceleration field above.
            list.Add(new SynchronizedVariable(translations.PositionDialogDeceleration.ID,
                        parameters.CmmpAs.Controller.PositionTable.PositionList[row].Deceleration.FullName,
                        "Acceleration",
                        SyncAction.NotSync));
            // Smoothing binds to its DisplayValue sub-variable rather than to the smoothing
            // variable itself.
            list.Add(new SynchronizedVariable(translations.PositionDialogSmoothing.ID,
                        parameters.CmmpAs.Controller.PositionTable.PositionList[row].Smoothing.DisplayValue.FullName,
                        "Percent",
                        SyncAction.NotSync));
            list.Add(new SynchronizedVariable(translations.PositionDialogStartOption.ID,
                        parameters.CmmpAs.Controller.PositionTable.PositionList[row].StartOption.FullName,
                        null,
                        SyncAction.NotSync));
            // The entry count depends on the flags: 12 entries by default, 17 with courseProgram,
            // and 18 when flyingSaw is also set. Positions after index 7 therefore shift.
            if (courseProgram)
            {
                list.Add(new SynchronizedVariable(translations.PositionDialogSeqControl.ID,
                            parameters.CmmpAs.Controller.PositionTable.PositionList[row].SequenceControl.FullName,
                            null,
                            SyncAction.NotSync));
                list.Add(new SynchronizedVariable(translations.PositionDialogSeqNext1.ID,
                            parameters.CmmpAs.Controller.PositionTable.PositionList[row].Next1.FullName,
                            null,
                            SyncAction.NotSync));
                list.Add(new SynchronizedVariable(translations.PositionDialogSeqNext2.ID,
                            parameters.CmmpAs.Controller.PositionTable.PositionList[row].Next2.FullName,
                            null,
                            SyncAction.NotSync));
                list.Add(new SynchronizedVariable(translations.PositionDialogSeqIgnoreStop.ID,
                            parameters.CmmpAs.Controller.PositionTable.PositionList[row].IgnoreStop.FullName,
                            null,
                            SyncAction.NotSync));
                list.Add(new SynchronizedVariable(translations.PositionDialogEndVelocity.ID,
                            parameters.CmmpAs.Controller.PositionTable.PositionList[row].EndVelocity.FullName,
                            "Velocity",
                            SyncAction.NotSync));
            }

            if (flyingSaw)
            {
                // Only flying-saw rows get the synchronisation mode field, placed after any
                // sequence fields.
                list.Add(new SynchronizedVariable(translations.PositionDialogSynchronisation.ID,
                            parameters.CmmpAs.Controller.PositionTable.PositionList[row].SynchronizationMode.FullName,
                            null,
                            SyncAction.NotSync));
            }

            list.Add(new SynchronizedVariable(translations.PositionDialogRemainingDistance.ID,
                        parameters.CmmpAs.Controller.PositionTable.PositionList[row].RemainingDistance.FullName,
                        "Position",
                        SyncAction.NotSync));
            // The two torque fields are the only entries of this unit registered with
            // UploadToDevice. All others use NotSync.
            list.Add(new SynchronizedVariable(translations.PositionDialogTorqueFeedForward.ID,
                        parameters.CmmpAs.Controller.PositionTable.PositionList[row].TorqueFeedForward.FullName,
                        "TorqueFeedForward",
                        SyncAction.UploadToDevice));
            list.Add(new SynchronizedVariable(translations.PositionDialogTorqueLimitation.ID,
                        parameters.CmmpAs.Controller.PositionTable.PositionList[row].TorqueLimitation.FullName,
                        "Percent",
                        SyncAction.UploadToDevice));

            list.Add(new SynchronizedVariable(
                        translations.PositionDialogStartDelay.ID,
                        parameters.CmmpAs.Controller.PositionTable.PositionList[row].StartDelay.FullName,
                        "TimeMilliSeconds",
                        SyncAction.NotSync));



            // ArrayList.ToArray(Type) throws InvalidCastException unless every element, including
            // the hidden entry, can be stored as a SynchronizedVariable.
            AddSynchronizedVariables((SynchronizedVariable[])list.ToArray(typeof(SynchronizedVariable)));
            this.row = row;
            ShowDetails = true;
            // Starts in differences-only mode. The value methods may switch it off later, and
            // nothing here switches it back on.
            ShowDifferencesOnly = true;
        }

        /// <summary>
        /// Formats the SyncDialogPositionNr text with row + 1, so row 0 appears as position 1. The
        /// data manager must be a CmmpAsDataManager or the cast throws InvalidCastException.
        /// </summary>
        public override String GetTranslation(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            string positionText = ((CmmpAsDataManager)plugin.DrivesDataManager).Translations.SyncDialogPositionNr.TranslatedMsg;

            return string.Format(positionText, row + 1);
        }

        public override String GetDeviceValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            // The device side is gated by DisplayEnable in ParamsClone. A row that is hidden there
            // shows "-" instead of its fields.
            if (((CmmpAsDataManager)plugin.DrivesDataManager).ParamsClone.CmmpAs.Controller.PositionTable.PositionList[row].DisplayEnable.Value)
            {
                // When the row is enabled in the clone but not in the live parameters, every field
                // is new on one side. Differences-only mode is dropped so all of them are listed.
                if(!((CmmpAsDataManager)plugin.DrivesDataManager).Params.CmmpAs.Controller.PositionTable.PositionList[row].DisplayEnable.Value)
                {
                    // This is a lasting side effect of building a value string. Once cleared, the
                    // flag stays false for this instance and affects anything that reads
                    // ShowDifferencesOnly afterwards.
                    this.ShowDifferencesOnly = false;
                }

                return base.GetDeviceValue(plugin);
            }
            else
                return "-";
        }

        public override String GetDisplayValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            // Mirror of the device side: gated by DisplayEnable in the live Params. It clears
            // differences-only mode when the clone has the row disabled.
            if (((CmmpAsDataManager)plugin.DrivesDataManager).Params.CmmpAs.Controller.PositionTable.PositionList[row].DisplayEnable.Value)
            {
                if (!((CmmpAsDataManager)plugin.DrivesDataManager).ParamsClone.CmmpAs.Controller.PositionTable.PositionList[row].DisplayEnable.Value)
                {
                    this.ShowDifferencesOnly = false;
                }

                return base.GetDisplayValue(plugin);
            }
            else
                return "-";
        }

        public override String GetDisplayValueDetails(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            // Details follow the same live-parameter gate as the display value but never touch
            // ShowDifferencesOnly.
            if (((CmmpAsDataManager)plugin.DrivesDataManager).Params.CmmpAs.Controller.PositionTable.PositionList[row].DisplayEnable.Value)
                return base.GetDisplayValueDetails(plugin);
            else
                return "-";
        }

        public override String GetDeviceValueDetails(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            // Device details are gated by the clone's DisplayEnable and likewise leave the
            // differences-only flag unchanged.
            if (((CmmpAsDataManager)plugin.DrivesDataManager).ParamsClone.CmmpAs.Controller.PositionTable.PositionList[row].DisplayEnable.Value)
                return base.GetDeviceValueDetails(plugin);
            else
                return "-";
        }


    }
    /// <summary>
    /// Shows a negative and a positive limit as one range. The label comes from the positive panel,
    /// and the checkbox variable is registered but not consulted by the value methods.
    /// </summary>
    public class SynchronisationUnitPositveNegative : SynchronisationUnit
    {
        public SynchronisationUnitPositveNegative(CheckBox checkBox, ValuePanel positive, ValuePanel negative)
            :base (positive.LabelTranslationKey, (SynchronizedVariable[])null)
        {

            // Layout is 0 for the checkbox flag, 1 for the positive value and 2 for the negative
            // value. The value methods read indices 2 and 1 in that order.
            AddSynchronizedVariables(
                new SynchronizedVariable(checkBox.CheckedVar, null, SyncAction.NotSync),
                new SynchronizedVariable(positive.ValueVar, positive.UnitType, SyncAction.NotSync),
                new SynchronizedVariable(negative.ValueVar, negative.UnitType, SyncAction.NotSync)
                );

            ShowDetails = false;
        }

        public override string GetDeviceValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            SynchronizedVariable[] variables = this.GetSynchronizedVariables();
            // The negative value comes first, so a negative limit of -10 and a positive limit of
            // 10 render as "-10 .. 10".
            return variables[2].GetDeviceValue(plugin) + " .. " + variables[1].GetDeviceValue(plugin);
        }

        public override string GetDisplayValue(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            SynchronizedVariable[] variables = this.GetSynchronizedVariables();
            // Same range format built from display values instead of device values.
            return variables[2].GetDisplayValue(plugin) + " .. " + variables[1].GetDisplayValue(plugin);
        }

        public override String GetTranslation(Zallevia.TORNETOR.PlugInBase.Drives.DrivesPlugin plugin)
        {
            // Starts from the base label, which comes from the positive panel's translation key.
            string retVal = base.GetTranslation(plugin);
            int idx = retVal.IndexOf(':');
            // Cuts the label after its first colon and keeps the colon, so "Limit: positive"
            // becomes "Limit:". A label without a colon is returned unchanged.
            return idx < 0 ? retVal : retVal.Substring(0, idx + 1);
        }
    }
}
