/*
 * Builds the export record for one PNU entry, chosen by its PNU number and sub-index, from the
 * device parameter tree that ParamsAccessor returns for the given service provider. GetExportData
 * fetches that tree and the translation table. It then switches on item.PNU and, for some numbers,
 * on item.Index or on a mode value stored in the selected position-table row, to pick a single
 * parameter. Most numeric parameters are paired with the FullName of the device factor from the
 * axis's SystemOfMeasurement category for that quantity, and some direct-mode and position-table
 * entries also carry an IsDefault flag. Any number or sub-index without a case yields null.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.Common.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.PNU
{
    /// <summary>
    /// Holds no state: the only public member is the static GetExportData, and every call reads the
    /// parameter tree again instead of caching it.
    /// </summary>
    public sealed class PNUExportDataMapping
    {
        /// <summary>
        /// The private constructor stops the class from being created, since the only member is
        /// static.
        /// </summary>
        private PNUExportDataMapping()
        {
        }

        /// <summary>
        /// Returns a new PNUExportData for the parameter that item identifies, or null when no case
        /// matches the PNU number, or when it matches but the nested sub-index or mode switch has
        /// no branch for the value. axisIndex selects the axis in varsT.CMAX.Axis for every
        /// axis-specific entry except 1192. For position-table entries (401 to 412 and 499),
        /// item.Index is the 1-based row number.
        /// </summary>
        public static PNUExportData GetExportData(PNUItem item, int axisIndex, IEditorServiceProvider serviceProvider)
        {
            // The parameter tree is looked up on each call, so the result reflects the values held
            // at call time, not when a PNUItem was created.
            ICMAXVarsT varsT = ParamsAccessor.GetParams(serviceProvider);
            // The translation table is fetched on every call, although only case 499 reads it.
            CMAXTranslationTable transTable = TranslationsAccessor.GetTranslations(serviceProvider);
            // Several PNU numbers use sub-indices. A number that needs a sub-index falls through
            // to the final return null when the sub-index is unknown, because each nested switch
            // ends with break rather than a default.
            switch (item.PNU)
            {
                // Both sub-indices read Axis[0] and ignore axisIndex, so this entry is the same
                // whichever axis is being exported. Any other sub-index, such as 1, hits the break
                // below and the method returns null.
                case 1192:
                    switch (item.Index)
                    {
                        case 5:
                            return new PNUExportData(varsT.CMAX.Axis[0].SystemOfMeasurement.SystemOfUnits);
                        case 6:
                            return new PNUExportData(varsT.CMAX.Axis[0].SystemOfMeasurement.SystemOfUnitsTable);
                    }
                    break;
                // An entry with no axis and no unit name, taken from the system branch of the tree
                // rather than from CMAX.
                case 121:
                    return new PNUExportData(varsT.System.DeviceInstanceName);
                // From here on, numeric axis parameters use the three-argument constructor: the
                // value, false, and the unit name from the SystemOfMeasurement category that fits
                // the quantity. A stop ramp, for example, takes the Acceleration category's unit.
                case 507:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ApplicationData.StopRamp, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Factor.DeviceFactor.FullName);
                case 1140:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ApplicationData.FittingPosition, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.FittingPosition.Factor.DeviceFactor.FullName);
                case 1141:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ApplicationData.SupplyPressure, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Pressure.Factor.DeviceFactor.FullName);
                // Mass entries take the unit of the Mass category. The default workpiece mass
                // below uses the same unit as the mass without workpiece.
                case 1142:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ApplicationData.MassWithoutWorkPiece, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.Factor.DeviceFactor.FullName);
                case 605:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ApplicationData.Defaults.WorkPieceMass, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.Factor.DeviceFactor.FullName);
                // The position-control defaults share categories by kind of quantity. Velocity
                // uses Velocity, both acceleration and deceleration use Acceleration, and the
                // tolerance uses Position. The force-control defaults that follow use Velocity,
                // Force and ForceRamp.
                case 600:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Velocity, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Factor.DeviceFactor.FullName);
                case 602:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Acceleration, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Factor.DeviceFactor.FullName);
                case 603:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Deceleration, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Factor.DeviceFactor.FullName);
                case 606:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ApplicationData.Defaults.PositionControl.Tolerance, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Factor.DeviceFactor.FullName);
                case 601:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.Velocity, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Factor.DeviceFactor.FullName);
                case 607:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.Tolerance, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.Factor.DeviceFactor.FullName);
                case 608:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ApplicationData.Defaults.ForceControl.ForceRamp, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.ForceRamp.Factor.DeviceFactor.FullName);
                // PNU 180 and 181 both export the same value, the axis Name, with no unit.
                case 180:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].Name);
                case 181:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].Name);
                // Type entries, such as the cylinder, sensor and valve types, are passed without a
                // unit name. Length and diameter entries use the Length and Diameter categories.
                case 1100:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.Cylinder.Type);
                case 1101:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.Cylinder.Length, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Length.Factor.DeviceFactor.FullName);
                case 1102:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.Cylinder.Diameter, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Diameter.Factor.DeviceFactor.FullName);
                // The piston rod diameter shares the Diameter category's unit with the cylinder
                // diameter.
                case 1103:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.Cylinder.PistonRodDiameter, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Diameter.Factor.DeviceFactor.FullName);
                // Sub-indices 1 to 4 export configuration options without units. Sub-indices 5 and
                // 6 export position distances that can be marked as not exportable.
                case 1104:
                    switch (item.Index)
                    {
                        case 1:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.IntegratedClampingUnit);
                        case 2:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.AdditionalSlideOnLeft);
                        case 3:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.LubricationAdapter);
                        case 4:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.ProtectedRecirculatingBallBearingGuide);
                        case 5:
                            // The position distance is wrapped first with the Position unit, and
                            // the exportability flag is set on the new object before it is
                            // returned.
                            PNUExportData data5 = new PNUExportData(varsT.CMAX.Axis[axisIndex].MeasureData.Position.DistanceKR, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Factor.DeviceFactor.FullName);
                            // Only a value above zero keeps the entry exportable. A DistanceKR of
                            // 0 or −3 gives IsNotExportable = true, while 12.5 gives false. The
                            // object is returned either way, so callers see the record together
                            // with the flag.
                            data5.IsNotExportable = !(varsT.CMAX.Axis[axisIndex].MeasureData.Position.DistanceKR.Value > 0);
                            return data5;
                        case 6:
                            PNUExportData data6 = new PNUExportData(varsT.CMAX.Axis[axisIndex].MeasureData.Position.DistanceKL, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Factor.DeviceFactor.FullName);
                            // Same rule as sub-index 5, applied to DistanceKL.
                            data6.IsNotExportable = !(varsT.CMAX.Axis[axisIndex].MeasureData.Position.DistanceKL.Value > 0);
                            return data6;
                    }
                    break;
                case 1110:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.Sensor.Type);
                case 1111:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.Sensor.Length, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Length.Factor.DeviceFactor.FullName);
                case 1120:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.Valve.Type);
                // This group mixes sources: sub-index 1 reads ApplicationData, while sub-indices 2
                // to 4 read Configuration. Any sub-index other than 1 to 4 returns null.
                case 1143:
                    switch (item.Index)
                    {
                        case 1:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].ApplicationData.WorkPieceLoadedAtPowerOn);
                        case 2:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.DoubleAxis);
                        case 3:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.InstalledClampingUnit);
                        case 4:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].Configuration.Cylinder.ThroughPistonRod);
                    }
                    break;
                // Gain, dynamic amplification and filter factors all use the Amplification
                // category's unit, and the timeout and attention time use the Time category.
                case 1160:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.ForceControl.GainFactor, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Amplification.Factor.DeviceFactor.FullName);
                case 1161:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.ForceControl.DynamicAmplification, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Amplification.Factor.DeviceFactor.FullName);
                case 1162:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.ForceControl.FilterFactor, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Amplification.Factor.DeviceFactor.FullName);
                case 1163:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.ForceControl.TimeOut, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Time.Factor.DeviceFactor.FullName);
                case 1164:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.ForceControl.AttentionTime, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Time.Factor.DeviceFactor.FullName);
                // These two force-control limits use the Position and Velocity units, not an
                // amplification unit.
                case 510:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.ForceControl.StrokeLimit, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Factor.DeviceFactor.FullName);
                case 514:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.ForceControl.MaxPermittedVelocity, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Factor.DeviceFactor.FullName);
                // The position-control gain, damping and filter factors again use the
                // Amplification unit, and the timeout and attention time use Time.
                case 1150:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.PositionControl.GainFactor, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Amplification.Factor.DeviceFactor.FullName);
                case 1151:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.PositionControl.DampingFactor, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Amplification.Factor.DeviceFactor.FullName);
                case 1152:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.PositionControl.FilterFactor, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Amplification.Factor.DeviceFactor.FullName);
                case 1153:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.PositionControl.PositioningTimeOut, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Time.Factor.DeviceFactor.FullName);
                case 1154:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.PositionControl.AttentionTime, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Time.Factor.DeviceFactor.FullName);
                case 1155:
                    // This flag is exported without a unit, as are the identification and adaption
                    // settings that follow.
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.PositionControl.DeactivateStandstillControl);
                case 1170:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.IdentificationSettings);
                // Reads from the Runtime branch rather than from an axis, and passes true as the
                // second constructor argument. The same true value is passed for the device-info
                // entries below.
                case 1171:
                    return new PNUExportData(varsT.Runtime.EnhancedStatus.IdentificationStatus, true);
                case 1175:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].ControllerData.AdaptionSettings);
                // The hardware, firmware and bootloader versions and the serial number are taken
                // from the Raw members of CMAX.Info, each with the second argument true.
                case 100:
                    return new PNUExportData(varsT.CMAX.Info.HardwareVersionRaw, true);
                case 101:
                    return new PNUExportData(varsT.CMAX.Info.FirmwareVersionRaw, true);
                case 102:
                    return new PNUExportData(varsT.CMAX.Info.FHPPVersionRaw, true);
                case 103:
                    return new PNUExportData(varsT.CMAX.Info.BuildDate, true);
                // Sub-index 1 gives the minimum required software version and sub-index 2 the
                // recommended one. Any other sub-index returns null.
                case 104:
                    switch (item.Index)
                    {
                        case 1:
                            return new PNUExportData(varsT.CMAX.Info.MinimumRequiredSoftwareVersionRaw, true);
                        case 2:
                            return new PNUExportData(varsT.CMAX.Info.RecommendedRequiredSoftwareVersionRaw, true);
                    }
                    break;
                case 105:
                    return new PNUExportData(varsT.CMAX.Info.BootloaderVersionRaw, true);
                // Unlike its neighbours, this entry reads CMAX.Configuration and uses the
                // one-argument constructor, so it carries no true flag.
                case 109:
                    return new PNUExportData(varsT.CMAX.Configuration.ProjectFirmwareVersion);
                case 114:
                    return new PNUExportData(varsT.CMAX.Info.SerialNumberRaw, true);
                case 122:
                    return new PNUExportData(varsT.CMAX.Info.Manufacturer, true);
                case 124:
                    return new PNUExportData(varsT.CMAX.Info.OrderNumber, true);
                // The controller language comes from Configuration but is still passed with true,
                // like the Info entries.
                case 154:
                    return new PNUExportData(varsT.CMAX.Configuration.ControllerLanguage, true);
                // Sub-indices 1 to 3 select the direct-mode parameter control of jog mode, direct
                // position mode and direct force mode, in that order.
                case 521:
                    switch (item.Index)
                    {
                        case 1:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].JogData.DirectModeParameterControl);
                        case 2:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].DirectData.PositionMode.DirectModeParameterControl);
                        case 3:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].DirectData.ForceMode.DirectModeParameterControl);
                    }
                    break;
                // Direct-mode entries use the four-argument constructor. The third argument is the
                // matching IsDefault flag from the same ForceMode or PositionMode object, placed
                // before the unit name.
                case 550:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].DirectData.ForceMode.ForceRamp, false, varsT.CMAX.Axis[axisIndex].DirectData.ForceMode.IsDefaultForceRamp, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.ForceRamp.Factor.DeviceFactor.FullName);
                case 551:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].DirectData.ForceMode.AuxiliaryMass, false, varsT.CMAX.Axis[axisIndex].DirectData.ForceMode.IsDefaultAuxiliaryMass, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.Factor.DeviceFactor.FullName);
                case 552:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].DirectData.ForceMode.Tolerance, false, varsT.CMAX.Axis[axisIndex].DirectData.ForceMode.IsDefaultTolerance, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.Factor.DeviceFactor.FullName);
                case 554:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].DirectData.ForceMode.Velocity, false, varsT.CMAX.Axis[axisIndex].DirectData.ForceMode.IsDefaultVelocity, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Factor.DeviceFactor.FullName);
                // Position-mode direct data follows the same pattern. Acceleration and
                // deceleration share the Acceleration unit, and the tolerance uses Position.
                case 540:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].DirectData.PositionMode.Velocity, false, varsT.CMAX.Axis[axisIndex].DirectData.PositionMode.IsDefaultVelocity, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Factor.DeviceFactor.FullName);
                case 541:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].DirectData.PositionMode.Acceleration, false, varsT.CMAX.Axis[axisIndex].DirectData.PositionMode.IsDefaultAcceleration, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Factor.DeviceFactor.FullName);
                case 542:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].DirectData.PositionMode.Deceleration, false, varsT.CMAX.Axis[axisIndex].DirectData.PositionMode.IsDefaultDeceleration, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Factor.DeviceFactor.FullName);
                case 544:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].DirectData.PositionMode.AuxiliaryMass, false, varsT.CMAX.Axis[axisIndex].DirectData.PositionMode.IsDefaultAuxiliaryMass, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.Factor.DeviceFactor.FullName);
                case 545:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].DirectData.PositionMode.Tolerance, false, varsT.CMAX.Axis[axisIndex].DirectData.PositionMode.IsDefaultTolerance, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Factor.DeviceFactor.FullName);
                // Position-table entries convert the 1-based item.Index to a 0-based row, so Index
                // 1 reads PositionTable[0] and Index 3 reads PositionTable[2]. Entries 401 to 403
                // pass the row's raw members without a unit.
                case 401:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].PNU401);
                case 402:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].PNU402);
                case 403:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].PNU403);
                // The set point exported depends on the row's ControlType. Position gives the
                // position set point with the Position unit, and Force gives the force set point
                // with the Force unit. Any other ControlType value breaks out and the method
                // returns null.
                case 404:
                    switch (varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].ControlType.Value)
                    {
                        case CMAXVarsT.ControlTypeEnum.Position:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].SetPoint.Position, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Factor.DeviceFactor.FullName);
                        case CMAXVarsT.ControlTypeEnum.Force:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].SetPoint.Force, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.Factor.DeviceFactor.FullName);
                    }
                    break;
                // The preselection exported depends on the row's StepCondition. The four
                // position-based conditions share the position preselection, Force uses the force
                // preselection, and every other value falls to the time preselection.
                case 405:
                    switch (varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].StepCondition.Value)
                    {
                        case CMAXVarsT.StepConditionEnum.Position:
                        case CMAXVarsT.StepConditionEnum.Stroke:
                        case CMAXVarsT.StepConditionEnum.StrokeAfterForce:
                        case CMAXVarsT.StepConditionEnum.PositionAtForce:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].Preselection.Position, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Factor.DeviceFactor.FullName);
                        case CMAXVarsT.StepConditionEnum.Force:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].Preselection.Force, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.Factor.DeviceFactor.FullName);
                        // Because of this default, entry 405 never returns null once the row
                        // exists.
                        default:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].Preselection.Time, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Time.Factor.DeviceFactor.FullName);
                    }
                // Velocity follows ControlType like 404. Both branches use the Velocity unit and
                // the row's single IsDefaultVelocity flag, and a ControlType other than Position
                // or Force returns null.
                case 406:
                    switch (varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].ControlType.Value)
                    {
                        case CMAXVarsT.ControlTypeEnum.Position:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].Velocity.Position, false, varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].IsDefaultVelocity, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Factor.DeviceFactor.FullName);
                        case CMAXVarsT.ControlTypeEnum.Force:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].Velocity.Force, false, varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].IsDefaultVelocity, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Factor.DeviceFactor.FullName);
                    }
                    break;
                // Acceleration, deceleration, mass and force ramp each pass their own IsDefault
                // flag from the row, with the unit of their category.
                case 407:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].Acceleration, false, varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].IsDefaultAcceleration, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Factor.DeviceFactor.FullName);
                case 408:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].Deceleration, false, varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].IsDefaultDeceleration, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Factor.DeviceFactor.FullName);
                case 410:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].AuxiliaryMass, false, varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].IsDefaultMass, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.Factor.DeviceFactor.FullName);
                // Tolerance follows ControlType. The position branch uses
                // IsDefaultPositionTolerance with the Position unit, and the force branch uses
                // IsDefaultForceTolerance with the Force unit. Any other ControlType returns null.
                case 411:
                    switch (varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].ControlType.Value)
                    {
                        case CMAXVarsT.ControlTypeEnum.Position:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].Tolerance.Position, false, varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].IsDefaultPositionTolerance, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Factor.DeviceFactor.FullName);
                        case CMAXVarsT.ControlTypeEnum.Force:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].Tolerance.Force, false, varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].IsDefaultForceTolerance, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.Factor.DeviceFactor.FullName);
                    }
                    break;
                case 412:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].ForceRamp, false, varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].IsDefaultForceRamp, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.ForceRamp.Factor.DeviceFactor.FullName);
                // The only case that uses the translation table and the seven-argument
                // constructor. The first argument is the translation entry's ID, and the row's
                // Comment is the value. Both null arguments mean no unit name is supplied.
                case 499:
                    return new PNUExportData(transTable.PNUExportComment.ID, varsT.CMAX.Axis[axisIndex].PositionTable[item.Index - 1].Comment, false, true, null, null, false);
                // The offset of the axis zero point is read from MeasureData and exported with the
                // Position unit.
                case 1130:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].MeasureData.Position.OffsetAxisZeroPoint, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Factor.DeviceFactor.FullName);
                // Homing entries: the method has no unit, velocity uses Velocity, and the
                // auxiliary mass uses Mass.
                case 1131:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].HomingData.Method);
                case 1132:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].HomingData.Velocity, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Factor.DeviceFactor.FullName);
                case 1134:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].HomingData.AuxiliaryMass, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.Factor.DeviceFactor.FullName);
                // Jog entries: the two velocities use Velocity, acceleration and deceleration
                // share Acceleration, the slow moving time uses Time, and the auxiliary mass uses
                // Mass.
                case 530:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].JogData.CrawlingVelocity, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Factor.DeviceFactor.FullName);
                case 531:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].JogData.MaxVelocity, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Velocity.Factor.DeviceFactor.FullName);
                case 532:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].JogData.Acceleration, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Factor.DeviceFactor.FullName);
                case 533:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].JogData.Deceleration, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Acceleration.Factor.DeviceFactor.FullName);
                case 534:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].JogData.SlowMovingTime, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Time.Factor.DeviceFactor.FullName);
                case 536:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].JogData.AuxiliaryMass, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Mass.Factor.DeviceFactor.FullName);
                // The project zero point and the software limits below all use the Position unit.
                case 500:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].MeasureData.Position.ProjectZeroPoint, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Factor.DeviceFactor.FullName);
                // Sub-index 1 is the negative software limit and sub-index 2 the positive one. Any
                // other sub-index returns null.
                case 501:
                    switch (item.Index)
                    {
                        case 1:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitNegative, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Factor.DeviceFactor.FullName);
                        case 2:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].MeasureData.Position.SoftwareLimitPositive, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Position.Factor.DeviceFactor.FullName);
                    }
                    break;
                // PNU 511 exports the permissible force for the negative direction and 512 the one
                // for the positive direction, both with the Force unit.
                case 511:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].MeasureData.Force.NegativeDirection.PermissibleForce, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.Factor.DeviceFactor.FullName);
                case 512:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].MeasureData.Force.PositiveDirection.PermissibleForce, false, varsT.CMAX.Axis[axisIndex].SystemOfMeasurement.Force.Factor.DeviceFactor.FullName);
                // Sub-indices 1 to 3 select the event filter, fault filter and fault configuration
                // of the diagnosis options, all without a unit.
                case 228:
                    switch (item.Index)
                    {
                        case 1:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.Diagnosis.DiagnosisEventFilter);
                        case 2:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.Diagnosis.DiagnosisFaultFilter);
                        case 3:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.Diagnosis.DiagnosisFaultConfiguration);
                    }
                    break;
                // Sub-index 1 is the halt status and sub-index 2 the brake activation. Any other
                // sub-index returns null.
                case 522:
                    switch (item.Index)
                    {
                        case 1:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.IOData.StatusHalt);
                        case 2:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.IOData.BrakeActivation);
                    }
                    break;
                // The eight sub-indices alternate between secondary (odd) and primary (even)
                // values. They cover nominal and actual position for 1 to 4, and nominal and
                // actual force for 5 to 8.
                case 523:
                    switch (item.Index)
                    {
                        case 1:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.IOData.SecondaryNominalValuePosition);
                        case 2:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryNominalValuePosition);
                        case 3:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.IOData.SecondaryActualValuePosition);
                        case 4:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryActualValuePosition);
                        case 5:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.IOData.SecondaryNominalValueForce);
                        case 6:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryNominalValueForce);
                        case 7:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.IOData.SecondaryActualValueForce);
                        case 8:
                            return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.IOData.PrimaryActualValueForce);
                    }
                    break;
                // This entry and the next are exported without a unit name, even though both hold
                // timing values.
                case 1144:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.Diagnosis.Messages.E50.Delay);
                case 1145:
                    return new PNUExportData(varsT.CMAX.Axis[axisIndex].OptionsData.IOData.IntervalTimeOfLiveBitInMs);
            }
            // Reached when no case matches the PNU number, or when a matched case's nested switch
            // breaks out. Callers must treat null as "nothing to export".
            return null;
        }
    }
}
