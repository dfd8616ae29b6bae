/*
 * Sync unit for motor field reduction: it registers the enable flag, the current, and the start
 * and end velocities for download, and summarises them as one value. When the enable flag is false
 * on the side being read, both value methods return the shared "false" translation. When it is
 * true, they defer to the base class rendering. GetDeviceValue checks ParamsClone and
 * GetDisplayValue checks Params.
 */
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits
{
    public class SyncUnitFieldReduction : AxisSynchronisationUnit
    {
        public SyncUnitFieldReduction(IEditorServiceProvider serviceProvider)
            : base(TranslationsAccessor.GetTranslations(serviceProvider).MotorCurrentControlGroupFieldReduction.ID)
        {
            // The current uses the literal unit type "Current". Both velocities ask
            // UnitTypeManager for the velocity unit of axis 0, because AxisIndex is always zero.
            AddSynchronizedVariables(
                new SynchronizedVariable(
                    ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Motor.FieldReduction.Enable.FullName,
                    null, SyncAction.Download),
                new SynchronizedVariable(
                    ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Motor.FieldReduction.Current.FullName,
                    "Current", SyncAction.Download),
                new SynchronizedVariable(
                    ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Motor.FieldReduction.StartVelocity.FullName,
                    UnitTypeManager.GetVelocityUnitType(AxisIndex), SyncAction.Download),
                    new SynchronizedVariable(
                    ParamsAccessor.GetParams(serviceProvider).Cmmx.Axis.Motor.FieldReduction.EndVelocity.FullName,
                    UnitTypeManager.GetVelocityUnitType(AxisIndex), SyncAction.Download)
            );
            ShowDetails = true;
        }

        /// <summary>The constructor the motor current page calls (the unit has one axis, AxisIndex 0,
        /// so the index is not used).</summary>
        public SyncUnitFieldReduction(IEditorServiceProvider serviceProvider, int axisIndex)
            : this(serviceProvider)
        {
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }
            // The base class is asked for the value only when field reduction is enabled in
            // ParamsClone. With Enable false, the current and velocities are not consulted at all.
            if (((CmmxBaseDataManager)plugin.DrivesDataManager).ParamsClone.Cmmx.Axis.Motor.FieldReduction.Enable.Value)
            {
                return base.GetDeviceValue(plugin);
            }
            else return ((CmmxBaseDataManager)plugin.DrivesDataManager).Translations.SyncDialogBoolValueFalse.TranslatedMsg;
        }

        public override string GetDisplayValue(DrivesPlugin plugin)
        {
            if (plugin == null)
            {
                throw new System.ArgumentNullException("plugin");
            }
            // Tests the Enable flag in Params, so the sides can differ. For example, if the flag
            // is enabled in Params but disabled in ParamsClone, this method shows the base value
            // while GetDeviceValue shows "false".
            if (((CmmxBaseDataManager)plugin.DrivesDataManager).Params.Cmmx.Axis.Motor.FieldReduction.Enable.Value)
            {
                return base.GetDisplayValue(plugin);
            }
            else return ((CmmxBaseDataManager)plugin.DrivesDataManager).Translations.SyncDialogBoolValueFalse.TranslatedMsg;
        }
    }
}
