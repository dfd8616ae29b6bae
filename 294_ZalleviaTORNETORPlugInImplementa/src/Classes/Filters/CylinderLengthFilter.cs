using System;
using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.VariablesTools;
using Zallevia.TORNETOR.PlugInBase.PSPInterface;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Filters
{
    /// <summary>
    /// Detection of possible fixed cylinder lenghts for a specified axis according to its cylinder type.
    /// </summary>
    public class CylinderLengthFilter : AxisComboBoxFilter
    {
        /// <summary>
        /// CylinderLengthFilter constructor
        /// </summary>
        /// <param name="axisIndex">Axis index to access variables inside the PSP.</param>
        public CylinderLengthFilter(int axisIndex) : base(axisIndex) { }

        /// <summary>
        /// Initializes the custom PSP.
        /// </summary>
        protected override void InitPsp() 
        {
            base.InitPsp();
            // Registering the cylinder type as a dependency makes the length list refresh whenever
            // the type changes, since visibility depends on it.
            AddVariableDependency(Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.FullName);
        }

        /// <summary>
        /// Returns, if the given <see cref="CylinderLengthFixed">number</see>
        /// of the cylinder is known in the current environment.
        /// </summary>
        /// <param name="enumEntry"></param>
        /// <returns>True if the given enumEntry is visible otherwise False.</returns>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry) 
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;
            CMAXVarsT.CylinderLengthFixedEnum cylinderLength = (CMAXVarsT.CylinderLengthFixedEnum)enumEntry.Value;

            // Only lengths that CMAXLogic accepts for the current cylinder type are offered; the
            // entry value is cast straight to the fixed length enum.
            return CMAXLogic.IsValidCylinderLengthFixed(cylinderType, cylinderLength);
        }
    }

    /// <summary>
    /// Detection of possible fixed cylinder lenghts for a specified axis according to its cylinder type.
    /// </summary>
    public class ConfigurationWizardCylinderLengthFilter : AxisComboBoxFilter
    {
        /// <summary>
        /// ConfigurationWizardCylinderLengthFilter constructor
        /// </summary>
        /// <param name="axisIndex">Axis index to access variables inside the PSP.</param>
        public ConfigurationWizardCylinderLengthFilter(int axisIndex) : base(axisIndex) { }

        /// <summary>
        /// Initializes the custom PSP.
        /// </summary>
        protected override void InitPsp()
        {
            base.InitPsp();
            // Both the type and the current nominal length are dependencies here, because
            // visibility below depends on each of them.
            AddVariableDependency(Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.FullName);
            AddVariableDependency(Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.NominalLengthFixed.FullName);
        }

        /// <summary>
        /// Returns, if the given <see cref="CylinderLengthFixed">number</see>
        /// of cylinder is known in the current environment.
        /// </summary>
        /// <param name="enumEntry">Enum Entry</param>
        /// <returns>True, if given enumEntry is visible; otherwise, False.</returns>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry) 
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = 
                Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;
            CMAXVarsT.CylinderLengthFixedEnum cylinderLength = 
                Params.CMAX.Axis[AxisIndex].Device.DeviceHardwareConfiguration.Cylinder.NominalLengthFixed.Value;

            CMAXVarsT.CylinderLengthFixedEnum cylinderLengthTestValue = (CMAXVarsT.CylinderLengthFixedEnum)enumEntry.Value;

            // An entry must first be valid for the cylinder type; an invalid one is hidden
            // whatever the current length is.
            if (CMAXLogic.IsValidCylinderLengthFixed(cylinderType, cylinderLengthTestValue)) 
            {
                // With Custom currently selected, every valid fixed length stays offered so the
                // user can still choose one.
                if (cylinderLength == CMAXVarsT.CylinderLengthFixedEnum.Custom)
                {
                    return true;
                }
                else
                {
                    switch (cylinderLengthTestValue)
                    {
                        // Custom always stays offered, so a fixed selection can be switched back
                        // to a custom length.
                        case CMAXVarsT.CylinderLengthFixedEnum.Custom:
                            return true;
                        default:
                            // Otherwise only the length already selected is shown, which limits
                            // the wizard to Custom and the current value.
                            return (cylinderLengthTestValue == cylinderLength);
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Filter for the valid nominal value parameter value set.
    /// </summary>
    public class PrimaryNominalValueFilter : AxisComboBoxFilter
    {
        /// <summary>
        /// PrimaryNominalValueFilter constructor
        /// </summary>
        /// <param name="axisIndex">Index of the axis</param>
        public PrimaryNominalValueFilter(int axisIndex) : base(axisIndex) { }

        /// <summary>
        /// Initializes the custom PSP.
        /// </summary>
        protected override void InitPsp()
        {
            base.InitPsp();
            AddVariableDependency(Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.FullName);
        }

        /// <summary>
        /// Returns if the given <see cref="PrimaryValue">number</see>
        /// of readable value is known in the current environment.
        /// </summary>
        /// <param name="enumEntry">Enumeration entry to check.</param>
        /// <returns>True if the given enumEntry is visible, otherwise False.</returns>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry) 
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;

            // Entries not named in the switch fall through to the final false and stay hidden.
            switch ((CMAXVarsT.PrimaryNominalValuePositionEnum)enumEntry.Value) 
            {
                case CMAXVarsT.PrimaryNominalValuePositionEnum.Position:
                    return true;
                case CMAXVarsT.PrimaryNominalValuePositionEnum.TwoForcePosition:
                    // Two force position is hidden for DSMI cylinders; Position is offered for
                    // every type.
                    return (cylinderType != CMAXVarsT.CylinderTypeEnum.DSMI);
            }

            return false;
        }
    }

    /// <summary>
    /// Filter for the valid actual value parameter value set.
    /// </summary>
    public class PrimaryActualValueFilter : AxisComboBoxFilter
    {
        /// <summary>
        /// PrimaryActualValueFilter constructor
        /// </summary>
        /// <param name="axisIndex">Index of the axis</param>
        public PrimaryActualValueFilter(int axisIndex) : base(axisIndex) { }

        /// <summary>
        /// Initializes the custom PSP.
        /// </summary>
        protected override void InitPsp()
        {
            base.InitPsp();
            AddVariableDependency(Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.FullName);
        }

        /// <summary>
        /// Returns if the given <see cref="PrimaryValue">number</see>
        /// of readable value is known in the current environment.
        /// </summary>
        /// <param name="enumEntry">Enumeration entry to check.</param>
        /// <returns>True if the given enumEntry is visible, otherwise False.</returns>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry) 
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = Params.CMAX.Axis[AxisIndex].Configuration.Cylinder.Type.Value;

            switch ((CMAXVarsT.PrimaryActualValueEnum)enumEntry.Value) 
            {
                case CMAXVarsT.PrimaryActualValueEnum.Position:
                    return true;
                case CMAXVarsT.PrimaryActualValueEnum.Force:
                case CMAXVarsT.PrimaryActualValueEnum.OldForcePosition:
                case CMAXVarsT.PrimaryActualValueEnum.NewForcePosition:
                    // Force based actual values are hidden for DSMI cylinders; any entry not
                    // listed below is never shown.
                    return (cylinderType != CMAXVarsT.CylinderTypeEnum.DSMI);
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// Detection of possible fixed rodless sensor length for a specified axis according to its sensor type.
    /// </summary>
    public class SensorLengthFilter : AxisComboBoxFilter
    {
        /// <summary>
        /// SensorLengthFilter constructor
        /// </summary>
        /// <param name="axisIndex">Axis index to access variables inside the PSP.</param>
        public SensorLengthFilter(int axisIndex) : base(axisIndex) { }

        /// <summary>
        /// Initializes the custom PSP.
        /// </summary>
        protected override void InitPsp()
        {
            base.InitPsp();
            // The sensor type is a dependency because the valid fixed sensor lengths depend on it.
            AddVariableDependency(Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Type.FullName);
        }

        /// <summary>
        /// Returns, if the given <see cref="SensorLengthFixed">number</see>
        /// of sensor is known in the current environment.
        /// </summary>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry) 
        {
            CMAXVarsT.SensorTypeEnum sensorType = Params.CMAX.Axis[AxisIndex].Configuration.Sensor.Type.Value;
            CMAXVarsT.SensorLengthFixedEnum sensorLength = (CMAXVarsT.SensorLengthFixedEnum)enumEntry.Value;

            return CMAXLogic.IsValidSensorLengthFixed(sensorType, sensorLength);
        }
    }
}
