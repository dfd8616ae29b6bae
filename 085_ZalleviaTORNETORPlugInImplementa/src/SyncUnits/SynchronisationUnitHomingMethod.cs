/*
 * Sync unit that shows a homing method derived from two editor controls, a combo for the homing
 * destination and a radio group for the direction. Both variables are registered for download,
 * each with its own translation ID as label. MapHomingMethod folds destination and direction into
 * one method enum. The value methods read both raw integers, map them and render the method
 * through the enum's translated entries. GetDeviceValue reads GlobalVariablesClone and
 * GetDisplayValue reads GlobalVariables. The label is the homing direction text followed by a
 * colon.
 */
using System;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits
{
    public class SynchronisationUnitHomingMethod : SynchronisationUnit
    {
        /// <summary>
        /// Used for the second variable's label at construction and later for the unit's label and
        /// the method's enum texts.
        /// </summary>
        private readonly CMMXBaseTranslationTable _translations;

        public SynchronisationUnitHomingMethod(CMMXBaseTranslationTable translations, ComboPanel comboPanelHomingTarget,
                                               RadioButton radioButtonNegative)
            : base(string.Empty)
        {
            _translations = translations;
            // Order matters: index 0 is the destination and index 1 the direction, which both
            // value methods read by position.
            AddSynchronizedVariables(new SynchronizedVariable(comboPanelHomingTarget.LabelTranslationKey,
                                                              comboPanelHomingTarget.ValueVarLink.FullName,
                                                               null, SyncAction.Download),
                                     new SynchronizedVariable(_translations.HomingMethod.ID,
                                                              radioButtonNegative.GroupVarLink.FullName,
                                                               null, SyncAction.Download));
            ShowDetails = false;
        }

        /// <summary>
        /// Combines destination and direction into one method. Any destination that no case lists
        /// keeps the default LimitSwitchNegative.
        /// </summary>
        public static CMMXBaseVarsT.AxisHomingMethodEnum MapHomingMethod(CMMXBaseVarsT.AxisHomingDestinationEnum destination,
                                                        CMMXBaseVarsT.AxisHomingDirectionEnum direction)
        {
            var rc = CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchNegative;
            switch (destination)
            {
                case CMMXBaseVarsT.AxisHomingDestinationEnum.LimitSwitch:
                    // Only Negative selects the negative method; every other direction value,
                    // including one with no enum member, gives the positive method.
                    rc = direction == CMMXBaseVarsT.AxisHomingDirectionEnum.Negative ? CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchNegative : CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchPositive;
                    break;
                case CMMXBaseVarsT.AxisHomingDestinationEnum.Block:
                    rc = direction == CMMXBaseVarsT.AxisHomingDirectionEnum.Negative ? CMMXBaseVarsT.AxisHomingMethodEnum.BlockNegative : CMMXBaseVarsT.AxisHomingMethodEnum.BlockPositive;
                    break;
                case CMMXBaseVarsT.AxisHomingDestinationEnum.ActualPosition:
                    // Homing to the actual position has no direction, so direction is ignored in
                    // this case.
                    rc = CMMXBaseVarsT.AxisHomingMethodEnum.ActualPosition;
                    break;
                case CMMXBaseVarsT.AxisHomingDestinationEnum.LimitSwitchWithZeroPulse:
                    rc = direction == CMMXBaseVarsT.AxisHomingDirectionEnum.Negative ? CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulseNegative : CMMXBaseVarsT.AxisHomingMethodEnum.LimitSwitchWithZeroPulsePositive;
                    break;
                case CMMXBaseVarsT.AxisHomingDestinationEnum.BlockWithZeroPulse:
                    rc = direction == CMMXBaseVarsT.AxisHomingDirectionEnum.Negative ? CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulseNegative : CMMXBaseVarsT.AxisHomingMethodEnum.BlockWithZeroPulsePositive;
                    break;
                case CMMXBaseVarsT.AxisHomingDestinationEnum.ZeroPulse:
                    rc = direction == CMMXBaseVarsT.AxisHomingDirectionEnum.Negative ? CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulseNegative : CMMXBaseVarsT.AxisHomingMethodEnum.ZeroPulsePositive;
                    break;
            }
            return rc;
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }
            var synchronizedVariables = GetSynchronizedVariables();
            // The stored integers are cast straight to the enums. A value with no matching member
            // falls through to the defaults in MapHomingMethod.
            var destinationValue =
                (CMMXBaseVarsT.AxisHomingDestinationEnum)
                plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[0].VariableName].Value.IntValue;
            var directionValue =
                (CMMXBaseVarsT.AxisHomingDirectionEnum)
                plugin.DrivesDataManager.GlobalVariablesClone[synchronizedVariables[1].VariableName].Value.IntValue;
            // Example: destination Block with direction Negative maps to BlockNegative; with any
            // other direction it maps to BlockPositive.
            var methodValue = MapHomingMethod(destinationValue, directionValue);
            // A temporary type instance named "T" is created here just to reach its EnumEntries
            // and look up the translated text for the method's integer value.
            return new CMMXBaseVarsT.TypeAxisHomingMethodT("T", new Zallevia.EditorSDK.Data.VariantFactory()).EnumEntries.GetTranslatedText(
                (int)methodValue, _translations);
        }

        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new ArgumentNullException("plugin");
            }
            var synchronizedVariables = GetSynchronizedVariables();
            var destinationValue =
                (CMMXBaseVarsT.AxisHomingDestinationEnum)
                plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[0].VariableName].Value.IntValue;
            var directionValue =
                (CMMXBaseVarsT.AxisHomingDirectionEnum)
                plugin.DrivesDataManager.GlobalVariables[synchronizedVariables[1].VariableName].Value.IntValue;
            var methodValue = MapHomingMethod(destinationValue, directionValue);
            return
                new CMMXBaseVarsT.TypeAxisHomingMethodT("T", new Zallevia.EditorSDK.Data.VariantFactory()).EnumEntries.GetTranslatedText(
                    (int)methodValue, _translations);
        }

        /// <summary>
        /// Unlike the other overrides, this one does not use plugin, so a null plugin does not
        /// throw here.
        /// </summary>
        public override string GetTranslation(DrivesPlugin plugin)
        {
            return _translations.HomingDirection.TranslatedMsg + ":";
        }
    }
}
