/*
 * Builds the engineering-data view of an electric drive for a host tool. The device ident code and
 * part number come from the configured servo drive. The child component list is assembled from the
 * motor, the axis, the mounting kit, the connection shaft mounting kit and up to three gears. Each
 * access reads the components fresh through DriveComponents, so nothing is cached between calls.
 * Each listed component becomes one EngineeringComponent, carrying either a translated
 * user-defined label or its ident code plus a part-number attribute.
 */
using System.Collections.Generic;
using Zallevia.EngineeringData.Contract;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.LogicBase.Properties;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.LogicBase.ContractServices.EngineeringData
{
    /// <summary>
    /// Narrows the base engineering-data service to electric drive components. If the logic returns
    /// components that are not IElectricDriveComponents, both properties yield null and the child
    /// list comes back empty.
    /// </summary>
    public abstract class ElectricDeviceEngineeringDataDeviceToolService : EngineeringDataDeviceToolService
    {
        #region Private methods

        /// <summary>
        /// Invokes LogicRequestDelegate on every call. A null delegate, a null result or components
        /// of another type all end as null through the ?. chain and the as cast, without throwing.
        /// </summary>
        private IElectricDriveComponents DriveComponents() => LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents;

        #endregion

        #region Protected methods

        /// <summary>
        /// Null whenever any link from the drive components to the servo drive is missing, so
        /// callers must accept a null ident code; DevicePartNumber below follows the same rule.
        /// </summary>
        public override string DeviceIdentCode => DriveComponents()?.ServoDriveConfigurationContainer?.ServoDrive?.IdentCode;
        public override string DevicePartNumber => DriveComponents()?.ServoDriveConfigurationContainer?.ServoDrive?.PartNumber;

        /// <summary>
        /// Entries are appended in a fixed order: motor, axis, mounting kit, connection shaft kit,
        /// then gears 1, 2 and 3. Absent components are skipped, so an entry's position does not
        /// tell its kind.
        /// </summary>
        protected override EngineeringComponent[] GetAvailableChildControls()
        {
            var driveComponents = DriveComponents();
            var componentList = new List<EngineeringComponent>();
            // The whole list depends on DeviceConfigured reading true; a null DeviceConfigured or
            // a false value gives an empty array rather than partial data.
            if (DeviceConfigured?.GetAs<bool>() == true)
            {
                //Motor
                var motor = driveComponents?.MotorConfigurationContainer?.Motor;
                // A catalog motor is listed by its ident code, with its part number in a
                // string-typed attribute. A missing ident code or part number becomes an empty
                // string rather than null.
                if (motor != null)
                {
                    // For a user-defined motor, the translated label serves as both component and
                    // product name, and no part-number attribute is attached. Brake == true picks
                    // the with-brake text.
                    if (motor?.IsUserDefinedMotor == true)
                    {
                        string name = motor?.Brake == true ? Translation.UserDefinedMotorWithBrake : Translation.UserDefinedMotor;
                        componentList.Add(new EngineeringComponent(_componentId,
                            name, new EngineeringProduct(name)));
                    }
                    else
                    {
                        //EngineeringAttribute for Motor and Gear reference to ordering guide of eng tool
                        componentList.Add(new EngineeringComponent(_componentId,
                        motor?.IdentCode ?? string.Empty, new EngineeringProduct(motor?.IdentCode ?? string.Empty,
                        null, new EngineeringAttribute(PartNumberId,
                        ComponentProductAttributeNamePartnumber, motor?.PartNumber ?? string.Empty, null, null, null,
                        typeof(string).Name, null, null))));
                    }
                }

                //Axis
                var axisContainer = driveComponents?.AxisConfigurationContainer;
                if (axisContainer?.Axis != null)
                {
                    // For a catalog axis, the name comes from the
                    // AxisIdentCodeConfigValueContainer's BindableValueText rather than from
                    // Axis.IdentCode, while the part number still comes from Axis.
                    if (axisContainer?.Axis?.IsUserDefinedAxis == true)
                    {
                        // Linear == true selects the linear label; false or null falls to the
                        // rotative one.
                        string name = axisContainer?.Axis?.Linear == true
                            ? Translation.UserDefinedAxisLinear
                            : Translation.UserDefinedAxisRotative;
                        componentList.Add(new EngineeringComponent(_componentId,
                            name, new EngineeringProduct(name)));
                    }
                    else
                    {
                        //EngineeringAttribute for Motor and Gear reference to ordering guide of eng tool
                        componentList.Add(new EngineeringComponent(_componentId,
                        axisContainer?.AxisIdentCodeConfigValueContainer?.BindableValueText ?? string.Empty,
                        new EngineeringProduct(axisContainer?.AxisIdentCodeConfigValueContainer?.BindableValueText ?? string.Empty, null,
                        new EngineeringAttribute(PartNumberId,
                        ComponentProductAttributeNamePartnumber, axisContainer?.Axis?.PartNumber ?? string.Empty, null, null, null,
                        typeof(string).Name))));
                    }
                }
                //MountingKit
                var mountingKit = driveComponents?.MountingKitConfigurationContainer?.MountingKit;
                if (mountingKit != null)
                {
                    // Id 6 is listed under the user-defined mounting kit label with no part
                    // number. Any other Id, including null, takes the ident-code-and-part-number
                    // branch.
                    if (mountingKit?.Id == 6)
                    {
                        componentList.Add(new EngineeringComponent(_componentId,
                            Translation.UserDefinedMountingKit, new EngineeringProduct(Translation.UserDefinedMountingKit)));
                    }
                    else
                    {
                        //EngineeringAttribute for Motor and Kit reference to ordering guide of eng tool
                        componentList.Add(new EngineeringComponent(_componentId,
                        mountingKit?.IdentCode ?? string.Empty, new EngineeringProduct(mountingKit?.IdentCode ?? string.Empty, null,
                        new EngineeringAttribute(PartNumberId,
                            ComponentProductAttributeNamePartnumber, mountingKit?.PartNumber ?? string.Empty, null, null, null,
                            typeof(string).Name))));
                    }
                }
                //ConnectionShaftMountingKit

                var connectionShaftConfigurationContainer = driveComponents?.ConnectionShaftConfigurationContainer;
                var connectionShaftMountingKit = connectionShaftConfigurationContainer?.MountingKit;
                // Uses the same Id rule as the mounting kit above but adds a separate entry, so
                // one device can list two mounting kits.
                if (connectionShaftMountingKit != null)
                {
                    if (connectionShaftMountingKit?.Id == 6)
                    {
                        componentList.Add(new EngineeringComponent(_componentId,
                            Translation.UserDefinedMountingKit, new EngineeringProduct(Translation.UserDefinedMountingKit ?? string.Empty)));
                    }
                    else
                    {
                        //EngineeringAttribute for Motor and Kit reference to ordering guide of eng tool
                        componentList.Add(new EngineeringComponent(_componentId,
                        connectionShaftMountingKit?.IdentCode ?? string.Empty, new EngineeringProduct(connectionShaftMountingKit?.IdentCode ?? string.Empty, null,
                        new EngineeringAttribute(PartNumberId,
                            ComponentProductAttributeNamePartnumber, connectionShaftMountingKit?.PartNumber ?? string.Empty, null, null, null,
                            typeof(string).Name))));
                    }
                }

                var gearA = driveComponents?.Gear1ConfigurationContainer?.Gear;
                // A gear with a null IdentificationId, or with the value 0 or 6, is left out
                // entirely. The value 10 gets the user-defined gear label, and any other value is
                // listed by ident code and part number. For example, IdentificationId 3 adds an
                // entry with IdentCode and PartNumber, while 6 adds nothing.
                if (gearA?.IdentificationId != null && gearA.IdentificationId != 6 && gearA.IdentificationId != 0)
                {
                    if (gearA.IdentificationId == 10)
                    {
                        var name = Translation.UserDefinedGear;
                        componentList.Add(new EngineeringComponent(_componentId,
                             name, new EngineeringProduct(name)));
                    }
                    else
                    {
                        //EngineeringAttribute for Motor and Gear reference to ordering guide of eng tool
                        componentList.Add(new EngineeringComponent(_componentId,
                        gearA?.IdentCode ?? string.Empty, new EngineeringProduct(gearA?.IdentCode ?? string.Empty,
                        null, new EngineeringAttribute(PartNumberId,
                        ComponentProductAttributeNamePartnumber, gearA?.PartNumber ?? string.Empty, null, null, null,
                        typeof(string).Name, null, null))));
                    }
                }
                var gearB = driveComponents?.Gear2ConfigurationContainer?.Gear;
                if (gearB?.IdentificationId != null && gearB.IdentificationId != 6 &&
                    gearB.IdentificationId != 0)
                {
                    if (gearB.IdentificationId == 10)
                    {
                        // Only for gear 2 does the label for IdentificationId 10 switch to the
                        // axis internal gear text, when the configured axis reports
                        // InternalGearPresent. Gears 1 and 3 always use the user-defined gear
                        // text.
                        var name = driveComponents?.AxisConfigurationContainer?.Axis?.InternalGearPresent == true
                            ? Translation.AxisInternalGearText
                            : Translation.UserDefinedGear;
                        componentList.Add(new EngineeringComponent(_componentId,
                             name, new EngineeringProduct(name)));
                    }
                    else
                    {
                        //EngineeringAttribute for Motor and Gear reference to ordering guide of eng tool
                        componentList.Add(new EngineeringComponent(_componentId,
                        gearB?.IdentCode ?? string.Empty, new EngineeringProduct(gearB?.IdentCode ?? string.Empty,
                        null, new EngineeringAttribute(PartNumberId,
                        ComponentProductAttributeNamePartnumber, gearB?.PartNumber ?? string.Empty, null, null, null,
                        typeof(string).Name, null, null))));
                    }
                }
                var gearC = driveComponents?.Gear3ConfigurationContainer?.Gear;
                // Same filtering and labelling as gear 1.
                if (gearC?.IdentificationId != null && gearC.IdentificationId != 6
                    && gearC.IdentificationId != 0)
                {
                    if (gearC.IdentificationId == 10)
                    {
                        var name = Translation.UserDefinedGear;
                        componentList.Add(new EngineeringComponent(_componentId,
                             name, new EngineeringProduct(name)));
                    }
                    else
                    {
                        //EngineeringAttribute for Motor and Gear reference to ordering guide of eng tool
                        componentList.Add(new EngineeringComponent(_componentId,
                        gearC?.IdentCode ?? string.Empty, new EngineeringProduct(gearC?.IdentCode ?? string.Empty,
                        null, new EngineeringAttribute(PartNumberId,
                        ComponentProductAttributeNamePartnumber, gearC?.PartNumber ?? string.Empty, null, null, null,
                        typeof(string).Name, null, null))));
                    }
                }
            }
            // A new array is returned on each call; it is empty when the device is not configured
            // or no component is present.
            return componentList.ToArray();
        }
        #endregion
    }
}
