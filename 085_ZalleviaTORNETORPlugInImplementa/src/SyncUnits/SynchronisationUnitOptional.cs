/*
 * Sync unit for a value that counts only while a condition holds; otherwise both value methods
 * return "-". The condition is either a check box variable registered alongside the value or an
 * EnabledDelegate evaluated on a variable collection. The constructor sets the layout. With a
 * check box, index 0 is the flag and index 1 the value; with a delegate, index 0 is the value.
 * GetDeviceValue evaluates on GlobalVariablesClone and GetDisplayValue on GlobalVariables.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits
{
    public class SynchronisationUnitOptional : SynchronisationUnit
    {
        /// <summary>
        /// Decides from a variable collection whether the value is active; GetDeviceValue passes
        /// GlobalVariablesClone and GetDisplayValue passes GlobalVariables.
        /// </summary>
        public delegate bool EnabledDelegate(VariableCollection variables);

        /// <summary>
        /// Stays null only in the check box constructor, and that null is how the value methods
        /// tell the two layouts apart.
        /// </summary>
        private readonly EnabledDelegate _enabledMethod;

        public SynchronisationUnitOptional(CheckBox checkBox, ValuePanel valuePanel)
            : base(valuePanel.LabelTranslationKey)
        {
            if (checkBox == null)
            {
                throw new ArgumentNullException("checkBox");
            }
            if (valuePanel == null)
            {
                throw new ArgumentNullException("valuePanel");
            }
            AddSynchronizedVariables(
                new SynchronizedVariable(checkBox.CheckedVar, null, SyncAction.Download),
                new SynchronizedVariable(valuePanel.ValueVar, valuePanel.UnitType ,SyncAction.Download));
            ShowDetails = false;
        }

        public SynchronisationUnitOptional(EnabledDelegate enabledMethod, ValuePanel valuePanel)
            : base(valuePanel.LabelTranslationKey)
        {
            if (enabledMethod == null)
            {
                throw new ArgumentNullException("enabledMethod");
            }
            if (valuePanel == null)
            {
                throw new ArgumentNullException("valuePanel");
            }
            AddSynchronizedVariables(
                new SynchronizedVariable(valuePanel.ValueVar, valuePanel.UnitType , SyncAction.Download));
            _enabledMethod = enabledMethod;
            ShowDetails = false;
        }

        /// <summary>
        /// Takes the label key, variable name and unit type directly instead of from a panel; these
        /// three are passed on without checks.
        /// </summary>
        public SynchronisationUnitOptional(EnabledDelegate enabledMethod, string translationKey, string valueVariable, string unitType)
            : base(translationKey)
        {
            if (enabledMethod == null)
            {
                throw new ArgumentNullException("enabledMethod");
            }
            AddSynchronizedVariables(
                new SynchronizedVariable(valueVariable, unitType, SyncAction.Download));
            _enabledMethod = enabledMethod;
            ShowDetails = false;
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }
            var synchronizedVariables = GetSynchronizedVariables();
            // Example: a delegate returning false gives "-". With a check box whose flag is true,
            // the value variable at index 1 renders itself.
            if (_enabledMethod != null)
            {
                if (_enabledMethod(plugin.DrivesDataManager.GlobalVariablesClone))
                {
                    return synchronizedVariables[0].GetDeviceValue(plugin);
                }
            }
            else
            {
                // The flag is read as a bool from the clone, so it can differ from the flag that
                // GetDisplayValue reads.
                if (plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[0].VariableName].Value.BoolValue)
                {
                    return synchronizedVariables[1].GetDeviceValue(plugin);
                }
            }
            // Reached whenever the condition is false, in either layout.
            return "-";
        }

        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }
            var synchronizedVariables = GetSynchronizedVariables();
            if (_enabledMethod != null)
            {
                if (_enabledMethod(plugin.DrivesDataManager.GlobalVariables))
                {
                    return synchronizedVariables[0].GetDisplayValue(plugin);
                }
            }
            else
            {
                if (plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[0].VariableName].Value.BoolValue)
                {
                    return synchronizedVariables[1].GetDisplayValue(plugin);
                }
            }
            return "-";
        }
    }
}
