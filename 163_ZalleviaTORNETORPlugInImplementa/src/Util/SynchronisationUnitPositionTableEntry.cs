/*
 * Shows one row of the controller's record table as a synchronisation entry. It also defines a
 * variable type whose value text depends on the row's record type. The entry registers the row's
 * Visible flag as a hidden variable, plus type, target X and Y, velocity, acceleration and jerk.
 * Each getter first checks Visible in the collection it reads: GlobalVariablesClone for device
 * values, GlobalVariables for display values. An invisible row gives "-". If the row is visible on
 * one side only, ShowDifferencesOnly is switched off.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    using System;
    using Zallevia.EditorSDK.Data;
    using Zallevia.EditorSDK.Unit;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
    using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
    using System.Collections;
    using System.Globalization;

    /// <summary>
    /// Position table synchronization unit
    /// </summary>
    public class SynchronisationUnitPositionTableEntry : SynchronisationUnit
    {
        /// <summary>
        /// Zero-based row index into the record table list; it is used for every visibility lookup
        /// and for the one-based label.
        /// </summary>
        private readonly int _row;
        private readonly ICMMOBaseVarsT _params;
        private readonly CMMOBaseTranslationTable _translations;

        public SynchronisationUnitPositionTableEntry(
                                                     int row, ICMMOBaseVarsT paramsCmmoBase,
                                                     CMMOBaseTranslationTable translations)
            : base(string.Empty, null)
        {
            _params = paramsCmmoBase;
            _translations = translations;

            // Visible is registered as a hidden variable with no label. Target X and Y use
            // SynchronizedVariablePositionTableEntry, so their unit follows the row's Type
            // variable. Velocity, acceleration and jerk pass fixed unit names instead.
            var array = new ArrayList
            {
                new HiddenSynchronizedVariable(this._params.CmmoBase.Data.Controller.RecordTable.List[row].Visible.FullName),
              new SynchronizedVariable(this._translations.ParameterPageRecordTableSyncType.TranslatedMsg, this._params.CmmoBase.Data.Controller.RecordTable.List[row].Type.FullName, null, SyncAction.Download),
                new SynchronizedVariablePositionTableEntry(
                                                  this._translations.ParameterPageRecordTableSyncTargetX.TranslatedMsg,
                                                    this._params.CmmoBase.Data.Controller.RecordTable.List[row].TargetX.FullName,
                                                    this._params.CmmoBase.Data.Controller.RecordTable.List[row].Type.
                                                        FullName, SyncAction.Download),
                new SynchronizedVariablePositionTableEntry(
                    this._translations.ParameterPageRecordTableSyncTargetY.TranslatedMsg,
                    this._params.CmmoBase.Data.Controller.RecordTable.List[row].TargetY.FullName,
                    this._params.CmmoBase.Data.Controller.RecordTable.List[row].Type.FullName,
                    SyncAction.Download),
              new SynchronizedVariable(this._translations.ParameterPageRecordTableSyncVelocity.TranslatedMsg, this._params.CmmoBase.Data.Controller.RecordTable.List[row].Velocity.FullName, "Velocity", SyncAction.Download),
              new SynchronizedVariable(this._translations.ParameterPageRecordTableSyncAcceleration.TranslatedMsg, this._params.CmmoBase.Data.Controller.RecordTable.List[row].Acceleration.FullName, "Acceleration", SyncAction.Download),
              new SynchronizedVariable(this._translations.ParameterPageRecordTableSyncJerk.TranslatedMsg, this._params.CmmoBase.Data.Controller.RecordTable.List[row].Jerk.FullName, "Jerk", SyncAction.Download),
          };

            // ToArray with typeof(SynchronizedVariable) requires every element to be assignable to
            // SynchronizedVariable, otherwise it throws InvalidCastException. Any entry added to
            // the list must meet this.
            base.AddSynchronizedVariables((SynchronizedVariable[])array.ToArray(typeof(SynchronizedVariable)));

            this._row = row;
            this.ShowDetails = true;
            // The entry starts in differences-only mode. The getters below may switch it off, but
            // nothing in this class switches it back on.
            ShowDifferencesOnly = true;
        }

        public override string GetTranslation(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }

            var text = plugin.DataManager.TransTable.Translate(this._translations.DialogDeviceDataSyncDialogSet.ID);
            // The row number in the label is one-based and formatted with the invariant culture,
            // so row 0 shows as 1 and row 9 as 10.
            return string.Format(CultureInfo.InvariantCulture, text, this._row + 1);
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }

            // Visibility is taken from the same collection the device value comes from. If the row
            // is visible here but not in GlobalVariables, ShowDifferencesOnly is turned off before
            // the base text is returned.
            if (plugin.DrivesDataManager.GlobalVariablesClone[this._params.CmmoBase.Data.Controller.RecordTable.List[this._row].Visible.FullName].Value.BoolValue)
            {
                if (!plugin.DrivesDataManager.GlobalVariables[this._params.CmmoBase.Data.Controller.RecordTable.List[this._row].Visible.FullName].Value.BoolValue)
                {
                    ShowDifferencesOnly = false;
                }
                return base.GetDeviceValue(plugin);
            }
            else
            {
                // An invisible row shows as "-" whatever its other variables hold.
                return "-";
            }
        }

        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }

            // Mirror of GetDeviceValue with the two collections swapped: visibility comes from
            // GlobalVariables and is compared against GlobalVariablesClone.
            if (plugin.DrivesDataManager.GlobalVariables[this._params.CmmoBase.Data.Controller.RecordTable.List[this._row].Visible.FullName].Value.BoolValue)
            {
                if (!plugin.DrivesDataManager.GlobalVariablesClone[this._params.CmmoBase.Data.Controller.RecordTable.List[this._row].Visible.FullName].Value.BoolValue)
                {
                    ShowDifferencesOnly = false;
                }
                return base.GetDisplayValue(plugin);
            }
            else
            {
                return "-";
            }
        }

        /// <summary>
        /// Details follow the same visibility rule as the values but never change
        /// ShowDifferencesOnly.
        /// </summary>
        public override string GetDisplayValueDetails(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            if (plugin.DrivesDataManager.GlobalVariables[this._params.CmmoBase.Data.Controller.RecordTable.List[this._row].Visible.FullName].Value.BoolValue)
            {
                return base.GetDisplayValueDetails(plugin);
            }
            else
            {
                return "-";
            }
        }

        public override string GetDeviceValueDetails(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }

            // Visibility is taken from GlobalVariablesClone, matching GetDeviceValue.
            if (plugin.DrivesDataManager.GlobalVariablesClone[this._params.CmmoBase.Data.Controller.RecordTable.List[this._row].Visible.FullName].Value.BoolValue)
            {
                return base.GetDeviceValueDetails(plugin);
            }
            else
            {
                return "-";
            }
        }
    }

    /// <summary>
    /// A synchronised variable whose value text gets the position unit when a separate record type
    /// variable marks the row as a position-like record.
    /// </summary>
    public class SynchronizedVariablePositionTableEntry : SynchronizedVariable
    {
        /// <summary>
        /// Full name of the row's Type variable. It is looked up in the same collection as the
        /// value, so the type and the value always come from the same side.
        /// </summary>
        private string typeVariableName;

        public SynchronizedVariablePositionTableEntry(
                                                      string translationKey, string variable, string typeVariable,
                                                      SyncAction syncActionsAllowed)
            : base(translationKey, variable, null, syncActionsAllowed)
        {
            // A null name is rejected here because GetValue indexes the collection with it on
            // every call.
            if (typeVariable == null)
            {
                throw new ArgumentNullException("typeVariable");
            }

            this.typeVariableName = typeVariable;
        }

        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }

            // Display values read GlobalVariables; GetDeviceValue passes GlobalVariablesClone to
            // the same helper.
            return this.GetValue(plugin.DrivesDataManager, plugin.DrivesDataManager.GlobalVariables);
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }

            return this.GetValue(plugin.DrivesDataManager, plugin.DrivesDataManager.GlobalVariablesClone);
        }


        private string GetValue(DrivesDataManager dataManager, VariableCollection variableCollection)
        {
            UnitType unit = null;
            Variable variable;
            // The record type number is cast to the enum without a range check.
            var type = (CMMOBaseVarsT.RecordTypesEnum)variableCollection[this.typeVariableName].Value.IntValue;
            // Position, GearMaster and GearSlave select the "Position" unit from the unit table.
            // Any other value, including an undefined number, leaves the unit null.
            switch (type)
            {
                case CMMOBaseVarsT.RecordTypesEnum.Position:
                case CMMOBaseVarsT.RecordTypesEnum.GearMaster:
                case CMMOBaseVarsT.RecordTypesEnum.GearSlave:
                    unit = dataManager.UnitTable["Position"];
                    break;
            }

            variable = variableCollection[this.VariableName];
            // With a unit, the value is formatted with that unit's display format, then a space
            // and the unit's translated name are added, for example "<formatted value> U" for unit
            // text U.
            if (unit != null)
            {
                return variable.Value.ToString(unit.DisplayFormatString, VariantFormat.DefaultFormat) + " " + unit.TranslatedText;
            }

            // Without a unit, the value's plain ToString is returned with no unit text.
            return variable.Value.ToString();
        }
    }
}
