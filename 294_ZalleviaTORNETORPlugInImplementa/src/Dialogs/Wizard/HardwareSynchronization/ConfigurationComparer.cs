/*
 * Compares up to four sets of hardware data for one axis and uses them to build a new hardware
 * configuration. The sets are what the device detected automatically, the configuration stored in
 * the device, the project's configuration and the device's parameter identification. Every member
 * reads the global variable tree through Params on each call and caches nothing, so each answer
 * reflects the values present at that moment. The comparison methods return false at the first
 * field that differs, and the detected-versus-stored checks skip a field whose detected value is
 * zero or NotConfigured. KeepDeviceConfiguration, AssignProjectOptions and
 * UpdateNewDeviceConfiguration each fill HardwareSynchronization.NewHardwareConfiguration, and
 * IsResetIdentificationNeeded then compares the device configuration against whatever one of them
 * last stored there.
 */
#region using

using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.HardwareSynchronization
{
    /// <summary>
    /// Compares the configurations of the device and the project.
    /// </summary>
    public class ConfigurationComparer
    {
        #region attributes

        // 78180 - tolerance of usable length at the transition to 10mm actuator lengths
        // Effective/Usable + < 5mm > (Effective/Usable - 5mm)
        private const double toleranceUsableLength = 5;

        /// <summary>
        /// Root from which the whole variable tree is reached on every property read. It is stored
        /// without a null check, so a null provider only fails, with a NullReferenceException, when
        /// a member first goes through Params.
        /// </summary>
        private IEditorServiceProvider serviceProvider;

        /// <summary>
        /// Selects the one entry of CMAX.Axis that every member reads and writes. It is not range
        /// checked here, so an out-of-range index only shows up as whatever the Axis indexer throws
        /// on the first access.
        /// </summary>
        private int axisIndex;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationComparer"/> class.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="axisIndex">Index of the axis.</param>
        public ConfigurationComparer(IEditorServiceProvider serviceProvider, int axisIndex)
        {
            // Only stores its two arguments; no variable is read until a member is used, so the
            // comparer can be created before the device data has been loaded.
            this.serviceProvider = serviceProvider;
            this.axisIndex = axisIndex;
        }

        #region helper methods

        /// <summary>
        /// Gets the params.
        /// </summary>
        private ICMAXVarsT Params
        {
            // Casts on every access rather than once. If GlobalVariables does not implement
            // ICMAXVarsT, the InvalidCastException comes from the first member that reads data,
            // not from the constructor.
            get { return (ICMAXVarsT)this.serviceProvider.GlobalVariables; }
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets a value indicating whether the cylinder type could be automatically detected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the cylinder type could be automatically detected; otherwise, <c>false</c>.
        /// </value>
        public bool IsCylinderTypeDetected
        {
            // NotConfigured is the marker for "not detected" on enum fields.
            // AreDetectedAndDeviceActuatorsEqual and AreDetectedAndProjectActuatorsEqual use this
            // to skip the cylinder type when detection found none.
            get { return Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.Type.Value != CMAXVarsT.CylinderTypeEnum.NotConfigured; }
        }

        /// <summary>
        /// Gets a value indicating whether the sensor type could be automatically detected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the sensor type could be automatically detected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSensorTypeDetected
        {
            // Same NotConfigured test for the sensor type. It decides whether the actuator
            // comparisons look at the sensor type at all.
            get { return Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.Type.Value != CMAXVarsT.SensorTypeEnum.NotConfigured; }
        }

        /// <summary>
        /// Gets a value indicating whether the valve type could be automatically detected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the valve type could be automatically detected; otherwise, <c>false</c>.
        /// </value>
        public bool IsValveTypeDetected
        {
            // Same NotConfigured test for the valve type. UpdateNewDeviceConfiguration uses it to
            // choose between the detected and the stored valve type.
            get { return Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Valve.Type.Value != CMAXVarsT.ValveTypeEnum.NotConfigured; }
        }

        /// <summary>
        /// Gets a value indicating whether the cylinder diameter could be automatically detected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the cylinder diameter could be automatically detected; otherwise, <c>false</c>.
        /// </value>
        public bool IsCylinderDiameterDetected
        {
            // For numeric fields, zero is the marker for "not detected", so a real detected value
            // of zero cannot be told apart from no detection.
            get { return Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.Diameter.Value != 0; }
        }

        /// <summary>
        /// Gets a value indicating whether the cylinderlength could be automatically detected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the cylinderlength could be automatically detected; otherwise, <c>false</c>.
        /// </value>
        public bool IsUsableCylinderLengthDetected
        {
            // Same zero test, applied to the detected usable length.
            get { return Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.UsableLength.Value != 0; }
        }

        /// <summary>
        /// Gets a value indicating whether the nominal cylinderlength could be automatically detected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the nominal cylinderlength could be automatically detected; otherwise, <c>false</c>.
        /// </value>
        public bool IsNominalCylinderLengthDetected
        {
            // Same zero test, applied to the detected nominal length.
            get { return Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.NominalLength.Value != 0; }
        }

        /// <summary>
        /// Gets a value indicating whether the sensor length could be automatically detected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the sensor length could be automatically detected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSensorLengthDetected
        {
            // Same zero test, applied to the detected sensor length.
            get { return Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.Length.Value != 0; }
        }

        /// <summary>
        /// Gets a value indicating whether the sensor serial number could be automatically detected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the sensor serial number could be automatically detected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSensorSerialNumberDetected
        {
            // Same zero test, applied to the detected sensor serial number.
            get { return Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.SerialNumber.Value != 0; }
        }

        /// <summary>
        /// Gets a value indicating whether the valve serial number could be automatically detected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the valve serial number could be automatically detected; otherwise, <c>false</c>.
        /// </value>
        public bool IsValveSerialNumberDetected
        {
            // Same zero test, applied to the detected valve serial number.
            get { return Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Valve.SerialNumber.Value != 0; }
        }

        /// <summary>
        /// Gets a value indicating whether the cylinder piston rod diameter could be automatically detected.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if the cylinder piston rod diameter could be automatically detected; otherwise, <c>false</c>.
        /// </value>
        public bool IsCylinderPistonRodDiameterDetected
        {
            // Same zero test for the piston rod diameter. The comparisons and
            // UpdateNewDeviceConfiguration use it to fall back to the stored diameter when none
            // was detected.
            get { return Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.PistonRodDiameter.Value != 0; }
        }

        #endregion
        #region methods

        /// <summary>
        /// Determines whether nothing has been detected by the device and the detected configuration indicates a not Configured device.
        /// </summary>
        /// <returns>
        /// <c>true</c> if nothing has been detected; otherwise, <c>false</c>.
        /// </returns>
        public bool IsNothingDetected()
        {
            // Starts at true and ANDs in each condition, so the result is true only if all six
            // hold. Because &= does not short-circuit, every condition is read even after one has
            // already failed.
            bool result = true;
            result &= Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.Type.Value == CMAXVarsT.CylinderTypeEnum.NotConfigured;
            result &= Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.Diameter.Value == 0;
            // Passes if either length is zero. For example, NominalLength 200 with UsableLength 0
            // still counts as nothing detected, so one length alone does not make the axis count
            // as detected.
            result &= Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.NominalLength.Value == 0 || Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.UsableLength.Value == 0;
            result &= Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.Type.Value == CMAXVarsT.SensorTypeEnum.NotConfigured;
            // Passes when either the sensor length or the cylinder's usable length is zero. A
            // detected sensor length therefore does not count as detected while the usable length
            // is still zero.
            result &= Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.Length.Value == 0 || Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.UsableLength.Value == 0;
            result &= Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Valve.Type.Value == CMAXVarsT.ValveTypeEnum.NotConfigured;
            // Only the detected data is read here, never the device or project configuration.
            return result;
            
        }

        /// <summary>
        /// Determines whether the device and project configurations are equal.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the configuration of the device and the configuration of the project are equal; otherwise, <c>false</c>.
        /// </returns>
        public bool AreDeviceAndProjectConfigurationsEqual()
        {
            // Cylinder and sensor types are checked first. A type mismatch ends the comparison
            // before any dimension or option is looked at.
            if (!AreDeviceAndProjectActuatorsEqual())
                return false;

            // Every comparison in this method uses exact equality between the device configuration
            // and the project configuration. No detection guard applies, and unlike
            // IsResetIdentificationNeeded there is no tolerance.
            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Valve.Type.Value != Params.CMAX.Axis[axisIndex].Configuration.Valve.Type.Value)
                return false;

            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value != Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.Value)
                return false;

            // Lengths are compared with !=. Any difference, however small, makes the
            // configurations unequal; for example, stored 200 against project 200.5 returns false.
            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value != Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value)
                return false;

            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value != Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value)
                return false;

            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value != Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value)
                return false;

            // ThroughPistonRod, DoubleAxis and InstalledClampingUnit are always compared. These
            // are the fields that AreOnlyDeviceAndProjectConfigurationsOptionsDifferent treats as
            // the differing options.
            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.ThroughPistonRod.Value != Params.CMAX.Axis[axisIndex].Configuration.Cylinder.ThroughPistonRod.Value)
                return false;

            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.DoubleAxis.Value != Params.CMAX.Axis[axisIndex].Configuration.DoubleAxis.Value)
                return false;

            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.InstalledClampingUnit.Value != Params.CMAX.Axis[axisIndex].Configuration.InstalledClampingUnit.Value)
                return false;

            // The five option fields below are compared only when the runtime reports DGCIOptions
            // support. Without that support, differences in them can never make the result false.
            if (Params.Runtime.DeviceSupports.DGCIOptions.Value)
            {
                if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.IntegratedClampingUnit.Value != Params.CMAX.Axis[axisIndex].Configuration.IntegratedClampingUnit.Value)
                    return false;

                if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnLeft.Value != Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.Value)
                    return false;

                if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnRight.Value != Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.Value)
                    return false;

                if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.LubricationAdapter.Value != Params.CMAX.Axis[axisIndex].Configuration.LubricationAdapter.Value)
                    return false;

                if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value != Params.CMAX.Axis[axisIndex].Configuration.ProtectedRecirculatingBallBearingGuide.Value)
                    return false;
            }

            // Reached only when every check above matched, including the option block when it
            // applies.
            return true;
        }

        /// <summary>
        /// Determines whether the device and project actuators are equal.
        /// </summary>
        /// <returns><c>true</c> if the device and project actuators are equal; otherwise, <c>false</c>.</returns>
        public bool AreDeviceAndProjectActuatorsEqual()
        {
            // Unlike the detected-versus-stored variants, there is no detection guard.
            // NotConfigured on one side and a real type on the other counts as a mismatch.
            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value != Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value)
                return false;

            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value != Params.CMAX.Axis[axisIndex].Configuration.Sensor.Type.Value)
                return false;

            // A cylinder or sensor type mismatch here also fails
            // AreDeviceAndProjectConfigurationsEqual and
            // AreOnlyDeviceAndProjectConfigurationsOptionsDifferent, since both start with this
            // call.
            return true;
        }

        /// <summary>
        /// Determines whether the detected and device configurations are equal.
        /// </summary>
        /// <returns>
        /// <c>true</c> if both configurations are equal; otherwise, <c>false</c>.
        /// </returns>
        public bool AreDetectedAndDeviceConfigurationsEqual()
        {
            // Local shortcut for the device node. The Is...Detected properties used below still go
            // through Params themselves.
            CMAXVarsT.TypeAxisT.IDeviceT device = Params.CMAX.Axis[axisIndex].Device;
            // Types come first. A detected type that is NotConfigured passes, so only a real
            // detected type that differs from the stored one fails.
            if (!AreDetectedAndDeviceActuatorsEqual())
                return false;

            // Pattern for the fields below: a field is compared only if it was detected, so an
            // undetected field never causes a mismatch. As a result, an axis with little detected
            // data can pass most of these checks.
            if (IsValveTypeDetected &&
                device.AutoHardwareIdentification.Valve.Type.Value != device.DeviceHardwareConfiguration.Valve.Type.Value)
                return false;

            if (IsCylinderDiameterDetected &&
                device.AutoHardwareIdentification.Cylinder.Diameter.Value != device.DeviceHardwareConfiguration.Cylinder.Diameter.Value)
                return false;

            // The smoothed detected length is used instead of the usable or nominal length. A
            // value of zero or less skips both length checks below.
            double detectedCylinderLength = device.AutoHardwareIdentification.Cylinder.SmoothedLength.Value;
            // The stored cylinder length is passed through GetSmoothedLength with the stored
            // cylinder type, so both sides are on the same smoothed scale before the exact
            // comparison.
            if (detectedCylinderLength > 0 && detectedCylinderLength != CMAXLogic.GetSmoothedLength(device.DeviceHardwareConfiguration.Cylinder.Type.Value, device.DeviceHardwareConfiguration.Cylinder.Length.Value))
                return false;

            // The same detected value must also equal the smoothed stored sensor length. If a
            // length was detected and the stored cylinder and sensor lengths smooth to different
            // values, this returns false.
            if (detectedCylinderLength > 0 && detectedCylinderLength != CMAXLogic.GetSmoothedLength(device.DeviceHardwareConfiguration.Cylinder.Type.Value, device.DeviceHardwareConfiguration.Sensor.Length.Value))
                return false;

            // The piston rod diameter is compared only when the stored cylinder type is KS or
            // DNCI. For any other type, a differing diameter is ignored.
            if (device.DeviceHardwareConfiguration.Cylinder.Type.Value == CMAXVarsT.CylinderTypeEnum.KS || device.DeviceHardwareConfiguration.Cylinder.Type.Value == CMAXVarsT.CylinderTypeEnum.DNCI)
            {
                if (IsCylinderPistonRodDiameterDetected &&
                    device.AutoHardwareIdentification.Cylinder.PistonRodDiameter.Value != device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value)
                    return false;
            }

            // The option flags are compared only when the detection reports that additional info
            // is programmed. Inside this block there is no per-field detection guard, so a false
            // detected flag against a true stored flag is a mismatch.
            if (device.AutoHardwareIdentification.AdditionalInfoIsProgrammed.Value)
            {
                if (device.DeviceHardwareConfiguration.AdditionalSlideOnRight.Value != device.AutoHardwareIdentification.AdditionalSlideOnRight.Value)
                    return false;

                if (device.DeviceHardwareConfiguration.AdditionalSlideOnLeft.Value != device.AutoHardwareIdentification.AdditionalSlideOnLeft.Value)
                    return false;

                if (device.DeviceHardwareConfiguration.IntegratedClampingUnit.Value != device.AutoHardwareIdentification.IntegratedClampingUnit.Value)
                    return false;

                if (device.DeviceHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value != device.AutoHardwareIdentification.ProtectedRecirculatingBallBearingGuide.Value)
                    return false;

                if (device.DeviceHardwareConfiguration.LubricationAdapter.Value != device.AutoHardwareIdentification.LubricationAdapter.Value)
                    return false;
            }

            // Reached when every applicable check matched. AreComponentsReplaced relies on this
            // result to decide whether differing serials mean a component was swapped.
            return true;
        }

        /// <summary>
        /// Determines whether serial numbers are equal.
        /// </summary>
        /// <returns>
        /// <c>true</c> if both serial numbers are equal; otherwise, <c>false</c>.
        /// </returns>
        public bool AreSerialNumbersEqual()
        {
            // Compared directly, without the zero guard. A zero detected serial against a nonzero
            // stored serial returns false.
            if (Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.SerialNumber.Value != Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.SerialNumber.Value)
                return false;

            if (Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Valve.SerialNumber.Value != Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Valve.SerialNumber.Value)
                return false;

            return true;
        }

        /// <summary>
        /// Determines whether the detected and project configurations are equal.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the detected configuration and the configuration of the project are equal; otherwise, <c>false</c>.
        /// </returns>
        public bool AreDetectedAndProjectConfigurationsEqual()
        {
            // Mirrors AreDetectedAndDeviceConfigurationsEqual, with the project configuration on
            // the other side. A field added to one of the two methods needs the same check in the
            // other to keep them consistent.
            CMAXVarsT.TypeAxisT.IDeviceT device = Params.CMAX.Axis[axisIndex].Device;
            if (!AreDetectedAndProjectActuatorsEqual())
                return false;

            // Same detection guard as in the device variant: an undetected valve type or diameter
            // never fails the comparison.
            if (IsValveTypeDetected &&
                device.AutoHardwareIdentification.Valve.Type.Value != Params.CMAX.Axis[axisIndex].Configuration.Valve.Type.Value)
                return false;

            if (IsCylinderDiameterDetected &&
                device.AutoHardwareIdentification.Cylinder.Diameter.Value != Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.Value)
                return false;

            double detectedCylinderLength = device.AutoHardwareIdentification.Cylinder.SmoothedLength.Value;
            // The project lengths are smoothed with the project's cylinder type, not the device's.
            // The detected smoothed length must match both the project cylinder length and the
            // project sensor length.
            if (detectedCylinderLength > 0 && detectedCylinderLength != CMAXLogic.GetSmoothedLength(Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value, Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value))
                return false;

            if (detectedCylinderLength > 0 && detectedCylinderLength != CMAXLogic.GetSmoothedLength(Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value, Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value))
                return false;

            // The KS/DNCI choice here is made on the project's cylinder type.
            if (Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value == CMAXVarsT.CylinderTypeEnum.KS || Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value == CMAXVarsT.CylinderTypeEnum.DNCI)
            {
                if (IsCylinderPistonRodDiameterDetected &&
                    device.AutoHardwareIdentification.Cylinder.PistonRodDiameter.Value != Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value)
                    return false;
            }

            // Same flag gate as the device variant. The project option values must match the
            // detected ones exactly.
            if (device.AutoHardwareIdentification.AdditionalInfoIsProgrammed.Value)
            {
                if (Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.Value != device.AutoHardwareIdentification.AdditionalSlideOnRight.Value)
                    return false;

                if (Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.Value != device.AutoHardwareIdentification.AdditionalSlideOnLeft.Value)
                    return false;

                if (Params.CMAX.Axis[axisIndex].Configuration.IntegratedClampingUnit.Value != device.AutoHardwareIdentification.IntegratedClampingUnit.Value)
                    return false;

                if (Params.CMAX.Axis[axisIndex].Configuration.ProtectedRecirculatingBallBearingGuide.Value != device.AutoHardwareIdentification.ProtectedRecirculatingBallBearingGuide.Value)
                    return false;

                if (Params.CMAX.Axis[axisIndex].Configuration.LubricationAdapter.Value != device.AutoHardwareIdentification.LubricationAdapter.Value)
                    return false;
            }

            // Reached when every applicable detected field agrees with the project configuration.
            return true;
        }

        /// <summary>
        /// Checks whether cmax components have been replaced based on the fact that the configuration seems to be the same but at least one serial number differs.
        /// </summary>
        /// <returns>True if a component was replaced</returns>
        public bool AreComponentsReplaced()
        {
            // A replacement is reported only when something was detected and the detected data
            // matches the stored configuration. IsNothingDetected runs first so that an axis with
            // almost no detected data, which can pass the guarded comparisons, is not reported as
            // replaced.
            if (!IsNothingDetected() && AreDetectedAndDeviceConfigurationsEqual())
            {
                // Within this gate, the two serial tests are the same ones AreSerialNumbersEqual
                // makes, with the result inverted. Sensor is tested before valve, and either one
                // differing is enough to return true.
                if (Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.SerialNumber.Value != Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.SerialNumber.Value)
                    return true;
                else if (Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Valve.SerialNumber.Value != Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Valve.SerialNumber.Value)
                    return true;
            }

            // no replacement found
            return false;
        }

        /// <summary>
        /// Determines whether the detected and device actuators are equal.
        /// </summary>
        /// <returns><c>true</c> if the detected and device actuators are equal; otherwise, <c>false</c>.</returns>
        public bool AreDetectedAndDeviceActuatorsEqual()
        {
            // Guarded version of the type check. A NotConfigured detected cylinder type passes
            // whatever type is stored.
            if (IsCylinderTypeDetected &&
                Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.Type.Value != Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value)
                return false;

            // The same guard applies to the sensor type. With neither type detected, this method
            // returns true.
            if (IsSensorTypeDetected &&
                Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.Type.Value != Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value)
                return false;

            return true;
        }

        /// <summary>
        /// Determines whether the detected and project actuators are equal.
        /// </summary>
        /// <returns><c>true</c> if the detected and project actuators are equal; otherwise, <c>false</c>.</returns>
        public bool AreDetectedAndProjectActuatorsEqual()
        {
            // Guarded like AreDetectedAndDeviceActuatorsEqual, but compared against the project
            // configuration. An undetected type never fails.
            if (IsCylinderTypeDetected &&
                Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Cylinder.Type.Value != Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Type.Value)
                return false;

            // A detected sensor type has to equal the project's sensor type; an undetected one is
            // skipped.
            if (IsSensorTypeDetected &&
                Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification.Sensor.Type.Value != Params.CMAX.Axis[axisIndex].Configuration.Sensor.Type.Value)
                return false;

            return true;
        }

        /// <summary>
        /// Determines whether only the options of the device and project configurations are different.
        /// </summary>
        /// <returns><c>true</c> if only the options of the device and project configurations are different; otherwise, <c>false</c>.</returns>
        public bool AreOnlyDeviceAndProjectConfigurationsOptionsDifferent()
        {
            // Returns true only when every core field matches, the DGCI fields also match when
            // they apply, and at least one of ThroughPistonRod, DoubleAxis or
            // InstalledClampingUnit differs. A mismatch in any core field returns false, not true.
            if (!AreDeviceAndProjectActuatorsEqual())
                return false;

            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Valve.Type.Value != Params.CMAX.Axis[axisIndex].Configuration.Valve.Type.Value)
                return false;

            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value != Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter.Value)
                return false;

            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value != Params.CMAX.Axis[axisIndex].Configuration.Cylinder.Length.Value)
                return false;

            // The core checks up to the DGCI block repeat those in
            // AreDeviceAndProjectConfigurationsEqual in the same order. A change to one list needs
            // the same change in the other.
            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value != Params.CMAX.Axis[axisIndex].Configuration.Sensor.Length.Value)
                return false;

            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value != Params.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter.Value)
                return false;

            // When supported, these five fields must match too. A difference in them is never
            // counted as an options-only difference.
            if (Params.Runtime.DeviceSupports.DGCIOptions.Value)
            {
                if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.IntegratedClampingUnit.Value != Params.CMAX.Axis[axisIndex].Configuration.IntegratedClampingUnit.Value)
                    return false;

                if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnLeft.Value != Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.Value)
                    return false;

                if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnRight.Value != Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.Value)
                    return false;

                if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.LubricationAdapter.Value != Params.CMAX.Axis[axisIndex].Configuration.LubricationAdapter.Value)
                    return false;

                if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value != Params.CMAX.Axis[axisIndex].Configuration.ProtectedRecirculatingBallBearingGuide.Value)
                    return false;
            }

            // Example: all fields equal except DoubleAxis gives true here. The same state gives
            // false from AreDeviceAndProjectConfigurationsEqual.
            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.ThroughPistonRod.Value != Params.CMAX.Axis[axisIndex].Configuration.Cylinder.ThroughPistonRod.Value)
                return true;

            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.DoubleAxis.Value != Params.CMAX.Axis[axisIndex].Configuration.DoubleAxis.Value)
                return true;

            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.InstalledClampingUnit.Value != Params.CMAX.Axis[axisIndex].Configuration.InstalledClampingUnit.Value)
                return true;

            // Complete equality ends here with false. Because of that, this method and
            // AreDeviceAndProjectConfigurationsEqual can never both return true for the same
            // state.
            return false;
        }

        /// <summary>
        /// Keeps the device configuration.
        /// </summary>
        public void KeepDeviceConfiguration()
        {
            // Copies the 17 listed fields from the device configuration into the new
            // configuration. Fields not listed, such as the cylinder and sensor LengthFixed
            // selections, keep whatever value they already had.
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.Type.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.Diameter.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.Length.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.PistonRodDiameter.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Sensor.Type.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Sensor.Length.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Sensor.SerialNumber.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.SerialNumber.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Valve.Type.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Valve.Type.Value;
            // The serial numbers come from the stored configuration too.
            // IsResetIdentificationNeeded therefore finds no serial difference after this method.
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Valve.SerialNumber.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Valve.SerialNumber.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.ThroughPistonRod.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.ThroughPistonRod.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.InstalledClampingUnit.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.InstalledClampingUnit.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.DoubleAxis.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.DoubleAxis.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.IntegratedClampingUnit.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.IntegratedClampingUnit.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.AdditionalSlideOnLeft.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnLeft.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.AdditionalSlideOnRight.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.AdditionalSlideOnRight.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.LubricationAdapter.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.LubricationAdapter.Value;
            // After this method, every field compared by IsResetIdentificationNeeded except the
            // two lengths equals the device configuration. The lengths are checked against the
            // parameter identification instead.
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value;
        }

        /// <summary>
        /// Assigns the project options.
        /// </summary>
        public void AssignProjectOptions()
        {
            // The first nine fields (cylinder, sensor and valve data with serials) come from the
            // device configuration, as in KeepDeviceConfiguration.
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.Type.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.Diameter.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.Length.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Length.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.PistonRodDiameter.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Sensor.Type.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.Type.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Sensor.Length.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.Length.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Sensor.SerialNumber.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.SerialNumber.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Valve.Type.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Valve.Type.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Valve.SerialNumber.Value = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Valve.SerialNumber.Value;
            // From here on, the remaining eight option fields come from the project configuration
            // instead. This is the only difference from KeepDeviceConfiguration.
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.ThroughPistonRod.Value = Params.CMAX.Axis[axisIndex].Configuration.Cylinder.ThroughPistonRod.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.InstalledClampingUnit.Value = Params.CMAX.Axis[axisIndex].Configuration.InstalledClampingUnit.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.DoubleAxis.Value = Params.CMAX.Axis[axisIndex].Configuration.DoubleAxis.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.IntegratedClampingUnit.Value = Params.CMAX.Axis[axisIndex].Configuration.IntegratedClampingUnit.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.AdditionalSlideOnLeft.Value = Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.AdditionalSlideOnRight.Value = Params.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnRight.Value;
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.LubricationAdapter.Value = Params.CMAX.Axis[axisIndex].Configuration.LubricationAdapter.Value;
            // As in KeepDeviceConfiguration, the LengthFixed fields are not written.
            Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value = Params.CMAX.Axis[axisIndex].Configuration.ProtectedRecirculatingBallBearingGuide.Value;
        }

        /// <summary>
        /// Updates the new device configuration.
        /// </summary>
        public void UpdateNewDeviceConfiguration()
        {
            // Locals shorten access to the three nodes used below. The cylinder type is written
            // from the device configuration on the first line after them. That write has to come
            // before the length step, which reads the type back from newHardwareConfiguration.
            CMAXVarsT.ITypeDeviceHardwareConfigurationT newHardwareConfiguration = Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration;
            // The detected values, whose zero or NotConfigured entries decide each fallback below.
            CMAXVarsT.ITypeHardwareIdentificationT automaticDetection = Params.CMAX.Axis[axisIndex].Device.AutoHardwareIdentification;
            // The stored values, used as the fallback whenever detection has nothing for a field.
            CMAXVarsT.ITypeDeviceHardwareConfigurationT deviceConfiguration = Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration;

            // cylinder type
            newHardwareConfiguration.Cylinder.Type.Value = deviceConfiguration.Cylinder.Type.Value;

            // cylinder diameter
            if (IsCylinderDiameterDetected)
            {
                // A nonzero detected diameter wins; otherwise the stored diameter is kept.
                newHardwareConfiguration.Cylinder.Diameter.Value = automaticDetection.Cylinder.Diameter.Value;
            }
            else
            {
                newHardwareConfiguration.Cylinder.Diameter.Value = deviceConfiguration.Cylinder.Diameter.Value;
            }

            // cylinder length & sensor length
            double length = automaticDetection.Cylinder.SmoothedLength.Value;
            // A positive smoothed length means the length came from detection. Zero or less falls
            // back to the stored lengths.
            if (length > 0)
            {
                // Maps the detected length to a fixed-length entry for the cylinder type just
                // written into the new configuration.
                CMAXVarsT.CylinderLengthFixedEnum index = CMAXLogic.GetCylinderLengthFixedEnum(newHardwareConfiguration.Cylinder.Type.Value, length, true);
                // Unknown leaves Cylinder.LengthFixed as it was and keeps the raw smoothed length.
                if (index != CMAXVarsT.CylinderLengthFixedEnum.Unknown)
                {
                    newHardwareConfiguration.Cylinder.LengthFixed.Value = index;
                    // Custom keeps the smoothed length. Any other entry replaces it with that
                    // entry's numeric value, so the length snaps to the enum member's value.
                    if (index != CMAXVarsT.CylinderLengthFixedEnum.Custom)
                    {
                        // The cast makes the enum member's integer value the length that is
                        // written to both the cylinder and the sensor below.
                        length = (int)index;
                    }
                }

                // set values
                newHardwareConfiguration.Cylinder.Length.Value = length;
                // Cylinder and sensor get the same length in this branch. Sensor.LengthFixed is
                // not set here; only the fallback branch sets it.
                newHardwareConfiguration.Sensor.Length.Value = length;
            }
            else
            {
                // In the fallback, cylinder and sensor lengths are copied separately, so they can
                // still differ.
                newHardwareConfiguration.Cylinder.Length.Value = deviceConfiguration.Cylinder.Length.Value;
                newHardwareConfiguration.Sensor.Length.Value = deviceConfiguration.Sensor.Length.Value;
                // Derives Sensor.LengthFixed from the stored sensor length. Cylinder.LengthFixed
                // is not written on this path.
                newHardwareConfiguration.Sensor.LengthFixed.Value = CMAXLogic.GetSensorLengthFixedEnum(newHardwareConfiguration.Cylinder.Type.Value, deviceConfiguration.Sensor.Length.Value, false);
            }

            // cylinder piston diameter
            if (IsCylinderPistonRodDiameterDetected)
            {
                // Detected diameter when nonzero, otherwise the stored one. This applies to every
                // cylinder type, although the comparisons only check the diameter for KS and DNCI.
                newHardwareConfiguration.Cylinder.PistonRodDiameter.Value = automaticDetection.Cylinder.PistonRodDiameter.Value;
            }
            else
            {
                // Fallback to the stored piston rod diameter when none was detected.
                newHardwareConfiguration.Cylinder.PistonRodDiameter.Value = deviceConfiguration.Cylinder.PistonRodDiameter.Value;
            }

            // sensor type
            newHardwareConfiguration.Sensor.Type.Value = deviceConfiguration.Sensor.Type.Value;

            // sensor serial number
            newHardwareConfiguration.Sensor.SerialNumber.Value = automaticDetection.Sensor.SerialNumber.Value;

            // valve type
            if (IsValveTypeDetected)
            {
                // The valve type follows the same detected-or-stored rule. The sensor and valve
                // serials, by contrast, are always taken from detection, even when zero, so they
                // differ from the stored serials whenever the detected ones do.
                newHardwareConfiguration.Valve.Type.Value = automaticDetection.Valve.Type.Value;
            }
            else
            {
                // Fallback to the stored valve type when detection reports NotConfigured.
                newHardwareConfiguration.Valve.Type.Value = deviceConfiguration.Valve.Type.Value;
            }

            // valve serial number
            newHardwareConfiguration.Valve.SerialNumber.Value = automaticDetection.Valve.SerialNumber.Value;

            // other device settings
            newHardwareConfiguration.Cylinder.ThroughPistonRod.Value           = deviceConfiguration.Cylinder.ThroughPistonRod.Value;
            // These three settings always come from the device configuration; detection never
            // changes them.
            newHardwareConfiguration.InstalledClampingUnit.Value               = deviceConfiguration.InstalledClampingUnit.Value;
            // DoubleAxis is one of the three fields
            // AreOnlyDeviceAndProjectConfigurationsOptionsDifferent treats as an option.
            newHardwareConfiguration.DoubleAxis.Value                          = deviceConfiguration.DoubleAxis.Value;

            // device with additional info
            if (automaticDetection.AdditionalInfoIsProgrammed.Value == true)
            {
                // When additional info is programmed, all five option flags come from detection,
                // even where a detected flag is false.
                newHardwareConfiguration.IntegratedClampingUnit.Value                        = automaticDetection.IntegratedClampingUnit.Value;
                newHardwareConfiguration.AdditionalSlideOnLeft.Value                         = automaticDetection.AdditionalSlideOnLeft.Value;
                newHardwareConfiguration.AdditionalSlideOnRight.Value                        = automaticDetection.AdditionalSlideOnRight.Value;
                newHardwareConfiguration.LubricationAdapter.Value                            = automaticDetection.LubricationAdapter.Value;
                newHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value        = automaticDetection.ProtectedRecirculatingBallBearingGuide.Value;
            }
            else
            {
                // Without additional info, all five option flags keep their stored values.
                newHardwareConfiguration.IntegratedClampingUnit.Value                        = deviceConfiguration.IntegratedClampingUnit.Value;
                newHardwareConfiguration.AdditionalSlideOnLeft.Value                         = deviceConfiguration.AdditionalSlideOnLeft.Value;
                newHardwareConfiguration.AdditionalSlideOnRight.Value                        = deviceConfiguration.AdditionalSlideOnRight.Value;
                newHardwareConfiguration.LubricationAdapter.Value                            = deviceConfiguration.LubricationAdapter.Value;
                newHardwareConfiguration.ProtectedRecirculatingBallBearingGuide.Value        = deviceConfiguration.ProtectedRecirculatingBallBearingGuide.Value;
            }
        }

        /// <summary>
        /// Determines whether a reset of the identification is needed.
        /// </summary>
        /// <returns><c>true</c> if a reset of the identification is needed; otherwise, <c>false</c>.</returns>
        public bool IsResetIdentificationNeeded()
        {
            // Each check compares the device configuration with the new configuration and returns
            // true at the first difference. This method must run after one of the methods that
            // fill NewHardwareConfiguration; otherwise it compares against stale data.
            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Valve.Type.Value != Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Valve.Type.Value)
                return true;

            // The diameter is compared exactly; only the two lengths below get a tolerance.
            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Diameter.Value != Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.Diameter.Value)
                return true;

            // The cylinder length is checked against the parameter identification, not the device
            // configuration, with a tolerance of five units either way.
            if (!IsEqualIncludingTolerance(Params.CMAX.Axis[axisIndex].Device.ParameterIdentification.CylinderLength.Value, Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.Length.Value))
                return true;

            // sensor length
            if (!IsEqualIncludingTolerance(Params.CMAX.Axis[axisIndex].Device.ParameterIdentification.SensorLength.Value, Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Sensor.Length.Value))
                return true;

            // cylinder piston diameter
            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.Type.Value == CMAXVarsT.CylinderTypeEnum.KS || Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.Type.Value == CMAXVarsT.CylinderTypeEnum.DNCI)
            {
                // Reached only under the cylinder-type condition just above. Differing diameters
                // on other cylinder types do not by themselves require a reset.
                if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Cylinder.PistonRodDiameter.Value != Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Cylinder.PistonRodDiameter.Value)
                    return true;
            }

            // After UpdateNewDeviceConfiguration, the new serials are the detected ones. Whenever
            // AreComponentsReplaced is true, this method therefore returns true here or at an
            // earlier check.
            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Sensor.SerialNumber.Value != Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Sensor.SerialNumber.Value)
                return true;

            // The valve serial check follows the same rule as the sensor serial.
            if (Params.CMAX.Axis[axisIndex].Device.DeviceHardwareConfiguration.Valve.SerialNumber.Value != Params.CMAX.Axis[axisIndex].HardwareSynchronization.NewHardwareConfiguration.Valve.SerialNumber.Value)
                return true;

            // ok
            return false;
        }

        /// <summary>
        /// Treats two lengths as equal when the detected value lies within the tolerance of the
        /// configured one, with both bounds inclusive.
        /// </summary>
        private static bool IsEqualIncludingTolerance(double detectedValue, double configuredValue)
        {
            // Example: configured 200 accepts detected values from 195 up to 205. A detected 194.9
            // or 205.1 counts as unequal and makes IsResetIdentificationNeeded return true.
            return detectedValue >= configuredValue - toleranceUsableLength && detectedValue <= configuredValue + toleranceUsableLength;
        }

        #endregion
    }
}
