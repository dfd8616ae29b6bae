using System;
using System.Collections.Generic;
using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Calculations;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers
{
    /// <summary>
    /// CmmpAs manager class for business logic
    /// </summary>
    public partial class CmmpAsLogic : DrivesLogic
    {
        /// <summary>
        /// Maps a numeric device value to a controller type name. The name overloads below classify
        /// these names by suffix, so a new entry needs the correct "-M3" or "-M0" ending. An
        /// unmapped value is treated as no family by the int overloads.
        /// </summary>
        private static readonly Dictionary<int, string> deviceValueMapping = new Dictionary<int, string>
                                                     {
                                                         { 8197, "CMMP-AS-C2-3A" },
                                                         { 8198, "CMMP-AS-C5-3A" },
                                                         { 8202, "CMMP-AS-C5-11A-P3" },
                                                         { 8203, "CMMP-AS-C10-11A-P3" },
                                                         { 8204, "CMMP-AS-C20-11A-P3" },
                                                         { 8261, "CMMP-AS-C2-3A-M3" },
                                                         { 8262, "CMMP-AS-C5-3A-M3" },
                                                         { 8266, "CMMP-AS-C5-11A-P3-M3" },
                                                         { 8267, "CMMP-AS-C10-11A-P3-M3" },
                                                         { 8273, "CMMP-AS-C15-11A-P3-M3" },
                                                         { 8268, "CMMP-AS-C20-11A-P3-M3" },
                                                         { 8325, "CMMP-AS-C2-3A-M0" },
                                                         { 8326, "CMMP-AS-C5-3A-M0" },
                                                         { 8330, "CMMP-AS-C5-11A-P3-M0" },
                                                         { 8331, "CMMP-AS-C10-11A-P3-M0" }
                                                     };

        /// <summary>
        /// Calculates the DeviceFunctionButton send receive mode.
        /// </summary>
        /// <param name="activeComport">The active communication interface.</param>
        /// <returns>The needed two interface info.</returns>
        public static SendReceiveInterfaceMode GetSendReceiveMode(string activeComport)
        {
            // The substring match ignores case, and "ETH" is checked before "USB". A port name
            // containing both resolves to Ethernet. A null port throws.
            if (activeComport.ToUpper().IndexOf("ETH", StringComparison.Ordinal) > -1)
                return SendReceiveInterfaceMode.Ethernet;

            if (activeComport.ToUpper().IndexOf("USB", StringComparison.Ordinal) > -1)
                return SendReceiveInterfaceMode.Usb;

            // Any name matching neither substring, including an empty string, is treated as a
            // serial COM port.
            return SendReceiveInterfaceMode.Com;
        }

        /// <summary>
        /// Determines whether a motor is a CMMP-AS-..-ELGL motor.
        /// </summary>
        /// <param name="motor">The motor object.</param>
        /// <returns>
        /// <c>true</c> if the specified motor is a ELGL motor; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsMotorElgl(Motor motor)
        {
            // User-defined motors never belong to a catalogue family, whatever their type code.
            // The same rule applies to the other IsMotor checks.
            if (motor == null || motor.IsUserDefinedMotor)
            {
                return false;
            }

            // The prefix match is ordinal and case-sensitive, and a null TypeCode on a catalogue
            // motor would throw.
            return motor.TypeCode.StartsWith("ELGL");
        }

        /// <summary>
        /// Determines whether a motor is a CMMP-AS-..-EMMS motor.
        /// </summary>
        /// <param name="motor">The motor object.</param>
        /// <returns>
        /// <c>true</c> if the specified motor is a EMMS motor; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsMotorEmms(Motor motor)
        {
            if (motor == null || motor.IsUserDefinedMotor)
            {
                return false;
            }

            return motor.TypeCode.StartsWith("EMMS");
        }

        /// <summary>
        /// Determines whether a motor is a CMMP-AS-..-EMME motor.
        /// </summary>
        /// <param name="motor">The motor object.</param>
        /// <returns>
        /// <c>true</c> if the specified motor is a EMME motor; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsMotorEmme(Motor motor)
        {
            if (motor == null || motor.IsUserDefinedMotor)
            {
                return false;
            }

            return motor.TypeCode.StartsWith("EMME");
        }

        /// <summary>
        /// Determines whether a motor is a CMMP-AS-..-FHA motor.
        /// </summary>
        /// <param name="motor">The motor object.</param>
        /// <returns>
        /// <c>true</c> if the specified motor is a FHA motor; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsMotorFha(Motor motor)
        {
            if (motor == null || motor.IsUserDefinedMotor)
            {
                return false;
            }

            return motor.TypeCode.StartsWith("FHA");
        }

        /// <summary>
        /// Determines whether a motor is a CMMP-AS-..-MTR motor.
        /// </summary>
        /// <param name="motor">The motor object.</param>
        /// <returns>
        /// <c>true</c> if the specified motor is a MTR motor; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsMotorMtr(Motor motor)
        {
            if (motor == null || motor.IsUserDefinedMotor)
            {
                return false;
            }

            return motor.TypeCode.StartsWith("MTR");
        }

        /// <summary>
        /// Determines whether the motor has (single turn, multi turn or BiSS) encoder.
        /// </summary>
        /// <param name="motor">The motor.</param>
        /// <param name="userDefinedMotorEncoderType">Type of the user defined motor encoder.</param>
        /// <returns>true if motor has an encoder, otherwise false</returns>
        public static bool IsMotorWithEncoder(Motor motor, CMMPASVarsT.UserDefinedMotorEncoderTypesEnum userDefinedMotorEncoderType)
        {
            if (motor != null)
            {
                // For user-defined motors, the database flags are not consulted. Every encoder
                // type other than Resolver counts as an encoder, so this result and
                // IsMotorWithResolver always disagree for such motors.
                if (motor.IsUserDefinedMotor)
                {
                    return
                        userDefinedMotorEncoderType != CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Resolver;
                }
                // Nullable flags count only when explicitly true; null is treated as absent.
                return motor.HasSingleTurnEncoder == true || motor.HasMultiTurnEncoder == true || motor.HasBiSSEncoder == true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the motor has resolver encoder.
        /// </summary>
        /// <param name="motor">The motor.</param>
        /// <param name="userDefinedMotorEncoderType">Type of the user defined motor encoder.</param>
        /// <returns>true if motor has a resolver encoder, otherwise false</returns>
        public static bool IsMotorWithResolver(Motor motor, CMMPASVarsT.UserDefinedMotorEncoderTypesEnum userDefinedMotorEncoderType)
        {
            if (motor != null)
            {
                if (motor.IsUserDefinedMotor)
                {
                    return userDefinedMotorEncoderType == CMMPASVarsT.UserDefinedMotorEncoderTypesEnum.Resolver;
                }
                // A null flag counts as no resolver.
                return motor.HasResolverEncoder == true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether option card combination is valid.
        /// </summary>
        /// <param name="controllerName">Name of the controller.</param>
        /// <param name="optionSlot1">The option slot 1.</param>
        /// <param name="optionSlot2">The option slot 2.</param>
        /// <param name="controlInterface">The control interface.</param>
        /// <returns>
        ///   <c>true</c> if option card combination is valid; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsValidControlInterface(
			string controllerName, 
			CMMPASVarsT.ConfigurationOptionSlotEnum optionSlot1,
			CMMPASVarsT.ConfigurationOptionSlotEnum optionSlot2, 
			CMMPASVarsT.ApplicationDataControlInterfaceEnum controlInterface)
        {
            // This check must run before the switch. With EtherCAT in slot 2, only the EtherCAT
            // interface is accepted, even if slot 1 holds a card that would otherwise match.
            if (optionSlot2 == CMMPASVarsT.ConfigurationOptionSlotEnum.EtherCAT)
            {
                //EtherCAT card has priority over everything else defined in optionSlot1
                return controlInterface == CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT;
            }

            switch (controlInterface)
            {
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                    return optionSlot1 == CMMPASVarsT.ConfigurationOptionSlotEnum.DeviceNet;
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                    // Profibus is the only interface accepted from either slot.
                    return optionSlot1 == CMMPASVarsT.ConfigurationOptionSlotEnum.Profibus ||
						  optionSlot2 == CMMPASVarsT.ConfigurationOptionSlotEnum.Profibus;
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos:
                    return optionSlot2 == CMMPASVarsT.ConfigurationOptionSlotEnum.SERCOS;
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.RS485:
                    // RS485 depends only on the controller family, not on either option slot.
                    return IsClassicController(controllerName); /* This is valid for all classic controller. */
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT:
                    return optionSlot2 == CMMPASVarsT.ConfigurationOptionSlotEnum.EtherCAT;
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EthernetIP:
                    return optionSlot2 == CMMPASVarsT.ConfigurationOptionSlotEnum.EthernetIP;
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.ProfiNet:
                    return optionSlot2 == CMMPASVarsT.ConfigurationOptionSlotEnum.ProfiNet;
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.ModbusTCP:
                    // ModbusTCP depends only on the controller family, not on either option slot.
                    return IsM3OrM0Controller(controllerName);
            }

            // Interfaces not listed here, such as CanOpen or DriveBus, are always accepted
            // whatever cards are fitted.
            return true;
        }

        /// <summary>
        /// Formats the name of the device.
        /// </summary>
        /// <param name="rawName">The raw name from database.</param>
        /// <returns></returns>
        public static string FormatDeviceName(string rawName)
        {
            rawName = rawName.Trim();
            // Names of 24 characters or fewer come back unchanged. Longer names are cut to their
            // first 24 characters. Example: a 30-character name keeps characters 0 to 23. A null
            // rawName throws on Trim.
            if (rawName.Length > 23)
            {
                // max device nameString length allowed is DeviceName[24].
                return rawName.Substring(0, 24);
            }

            return rawName;
        }

        /// <summary>
        /// Determines whether the specified option card is a fieldbus option card.
        /// </summary>
        /// <param name="optionCard">The option card.</param>
        /// <returns>true if the specified option card is a fieldbus option card; otherwise, false.</returns>
        public static bool IsFieldbusOptionCard(CMMPASVarsT.ConfigurationOptionSlotEnum optionCard)
		{
			switch (optionCard)
			{
				case CMMPASVarsT.ConfigurationOptionSlotEnum.Profibus:
				case CMMPASVarsT.ConfigurationOptionSlotEnum.SERCOS:
			    // EthernetDiagnostics is treated as a fieldbus card here, so
			    // IsForbiddenOptionSlotCombination rejects it alongside another fieldbus card.
			    case CMMPASVarsT.ConfigurationOptionSlotEnum.EthernetDiagnostics:
                case CMMPASVarsT.ConfigurationOptionSlotEnum.DeviceNet:
                case CMMPASVarsT.ConfigurationOptionSlotEnum.EtherCAT:
			    case CMMPASVarsT.ConfigurationOptionSlotEnum.ProfiNet:
			    case CMMPASVarsT.ConfigurationOptionSlotEnum.EthernetIP:
			        return true;
			}
            
			return false;
		}

		/// <summary>
		/// Determines whether the specified option slot combination is forbidden.
		/// </summary>
		/// <param name="optionSlot1">The option slot #1.</param>
		/// <param name="optionSlot2">The option slot #2.</param>
		/// <returns>
		/// true if the combination is forbidden; otherwise, false.
		/// </returns>
		public static bool IsForbiddenOptionSlotCombination(CMMPASVarsT.ConfigurationOptionSlotEnum optionSlot1, CMMPASVarsT.ConfigurationOptionSlotEnum optionSlot2)
		{
			//A second fieldbus option card is not allowed.
		    return IsFieldbusOptionCard(optionSlot1) && IsFieldbusOptionCard(optionSlot2);
		}

	    /// <summary>
	    /// Determines whether the specified option slot 3 holds a safety card.
	    /// </summary>
	    /// <param name="optionSlot3">The option slot 3 safety card.</param>
	    /// <returns>true if option slot 3 holds an STO or MOV module; otherwise, false.</returns>
	    public static bool IsSafetyCard(CMMPASVarsT.ConfigurationOptionSlotSafetyEnum optionSlot3)
		{
			switch (optionSlot3)
			{
                case CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.StoModule:
                case CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.MovModule:
					return true;
			}

			return false;			
		}

        /// <summary>
        /// Determines whether the specified option slot field Option slot 3 has MOV module safety card.
        /// </summary>
        /// <param name="optionSlot3">The option slot 3 safety card.</param>
        /// <returns>
        ///   <c>true</c> if option slot 3 is MOV module safety card; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsMovModuleCard (CMMPASVarsT.ConfigurationOptionSlotSafetyEnum optionSlot3)
        {
            switch (optionSlot3)
            {
                case CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.MovModule:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified control interface is a fieldbus interface.
        /// </summary>
        /// <param name="controlInterface">The control interface.</param>
        /// <returns>
        ///   <c>true</c> if the specified control interface is a fieldbus interface; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsFieldbus(CMMPASVarsT.ApplicationDataControlInterfaceEnum controlInterface)
        {
            switch(controlInterface)
            {
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.CanOpen:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EtherCAT:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.DeviceNet:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.DriveBus:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Profibus:
                // RS485 counts as a fieldbus interface here, although it is not an option card.
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.RS485:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.Sercos:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.EthernetIP:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.ProfiNet:
                case CMMPASVarsT.ApplicationDataControlInterfaceEnum.ModbusTCP:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Determines whether the cam function is possible with the actual firmware.
        /// </summary>
        /// <param name="fwVersion">Firmware version.</param>
        /// <param name="fwVersionRazor">Razor firmware version.</param>
        /// <returns>true if compatible, otherwise false</returns>
        public static bool IsCamPossibleWithActualFirmware(long fwVersion, long fwVersionRazor)
        {
            // The high 16 bits hold the major number and the low 16 bits the minor number. Cam
            // needs major above 3, or 3 with minor above 5. At exactly 3.5 it also needs the Razor
            // major above 2. Example: 0x00030005 passes only if fwVersionRazor >> 16 is at least
            // 3.
            return (fwVersion >> 16 > 3L) ||
                         (fwVersion >> 16 == 3L && (fwVersion & 0xffff) > 5L) ||
                             (fwVersion >> 16 == 3L && (fwVersion & 0xffff) == 5L && fwVersionRazor >> 16 > 2L);
        }

        /// <summary>
        /// Determines whether rotating axis Direction parameter visible.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <returns>
        /// 	<c>true</c> if rotating axis Direction parameter visible; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsDirectionVisible(IEditorServiceProvider serviceProvider)
        {
            ICMMPASVarsT currentVariables = (ICMMPASVarsT)serviceProvider.GlobalVariables;
            // Visible when modulo positioning uses PositionSet and no cam function is in use, or
            // when the cam master itself uses PositionSet. The cast throws if GlobalVariables is
            // not an ICMMPASVarsT.
            if ((currentVariables.CmmpAs.ApplicationData.Operation.ModuloPositioning.RotatingAxisMode.Value == CMMPASVarsT.RotatingAxisModeEnum.PositionSet &&
                 !currentVariables.CmmpAs.ApplicationData.Operation.OperationModeData.CamFunction.Used.Value)
                || currentVariables.CamMotionPlanData.MasterSettings.RotatingAxisMode.Value == CMMPASVarsT.RotatingAxisModeEnum.PositionSet)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets name of default controller.
        /// </summary>
        /// <value>The name of default controller.</value>
        public static string DefaultControllerName
        {
            get { return "CMMP-AS-C2-3A"; }
        }

        /// <summary>
        /// Gets name of default controller, when using this name M3 controller is created.
        /// </summary>
        /// <value>The name of default controller.</value>
        public static string DefaultControllerNameM3
        {
            get { return "CMMP-AS-C2-3A-M3"; }
        }

        /// <summary>
        /// Gets name of default controller, when using this name M0 controller is created.
        /// </summary>
        /// <value>The name of default controller.</value>
        public static string DefaultControllerNameM0
        {
            get { return "CMMP-AS-C2-3A-M0"; }
        }

        /// <summary>
        /// Determines whether the specified controller is an M3 controller.
        /// </summary>
        /// <param name="controllerName">Name of the controller.</param>
        /// <returns>
        /// 	<c>true</c> if specified controller is an M3 controller; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsM3Controller(string controllerName)
        {
            // The prefix test ignores case, but the suffix test is ordinal and case-sensitive, so
            // a lowercase "-m3" is not recognised. A null name throws.
            return controllerName.ToUpper().StartsWith("CMMP") && controllerName.EndsWith("-M3");
        }

        /// <summary>
        /// Determines whether the specified controller is an M3 controller.
        /// </summary>
        /// <param name="deviceValue">The device value.</param>
        /// <returns>
        /// 	<c>true</c> if specified controller is an M3 controller; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsM3Controller(int deviceValue)
        {
            string controllerName;

            if (deviceValueMapping.TryGetValue(deviceValue, out controllerName))
            {
                return IsM3Controller(controllerName);
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified controller is an M0 controller.
        /// </summary>
        /// <param name="controllerName">Name of the controller.</param>
        /// <returns>
        /// 	<c>true</c> if specified controller is an M0 controller; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsM0Controller(string controllerName)
        {
            // Same case rule as IsM3Controller: the prefix ignores case, the "-M0" suffix does
            // not.
            return controllerName.ToUpper().StartsWith("CMMP") && controllerName.EndsWith("-M0");
        }

        /// <summary>
        /// Determines whether the specified controller is an M0 controller.
        /// </summary>
        /// <param name="deviceValue">The device value.</param>
        /// <returns>
        /// 	<c>true</c> if specified controller is an M0 controller; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsM0Controller(int deviceValue)
        {
            string controllerName;

            if (deviceValueMapping.TryGetValue(deviceValue, out controllerName))
            {
                return IsM0Controller(controllerName);
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified controller is an M0 or M3 controller.
        /// </summary>
        /// <param name="controllerName">Name of the controller.</param>
        /// <returns>
        /// 	<c>true</c> if specified controller is an M0 or M3 controller; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsM3OrM0Controller(string controllerName)
        {
            return IsM3Controller(controllerName) || IsM0Controller(controllerName);
        }

        /// <summary>
        /// Determines whether the specified controller is an M0 OR M3 controller.
        /// </summary>
        /// <param name="deviceValue">The device value.</param>
        /// <returns>
        /// 	<c>true</c> if specified controller is an M0 or M3 controller; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsM3OrM0Controller(int deviceValue)
        {
            string controllerName;

            if (deviceValueMapping.TryGetValue(deviceValue, out controllerName))
            {
                return IsM3Controller(controllerName) || IsM0Controller(controllerName);
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified controller is an classic controller (neither an M3 nor an M0 controller).
        /// </summary>
        /// <param name="controllerName">Name of the controller.</param>
        /// <returns>
        /// 	<c>true</c> if specified controller is an classic controller; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsClassicController(string controllerName)
        {
            // Any CMMP-prefixed name without an M3 or M0 suffix counts as classic, including names
            // missing from the device table.
            return controllerName.ToUpper().StartsWith("CMMP") && !IsM0Controller(controllerName) && !IsM3Controller(controllerName);
        }

        /// <summary>
        /// Determines whether the specified controller is an classic controller (neither an M3 nor an M0 controller).
        /// </summary>
        /// <param name="deviceValue">The device value.</param>
        /// <returns>
        /// 	<c>true</c> if specified controller is an classic controller; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsClassicController(int deviceValue)
        {
            string controllerName;

            if (deviceValueMapping.TryGetValue(deviceValue, out controllerName))
            {
                // The int overload skips the prefix test, because every mapped name already starts
                // with "CMMP".
                return !IsM0Controller(controllerName) && !IsM3Controller(controllerName);
            }

            return false;
        }

        /// <summary>
        /// Gets the controller family by controller.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <returns>controller family</returns>
        public static CMMPASVarsT.ConfigurationControllerFamilyEnum GetControllerFamilyByController(Controller controller)
        {
            // A null controller yields InvalidEnumEntry rather than throwing.
            return controller == null
                                 ? CMMPASVarsT.ConfigurationControllerFamilyEnum.InvalidEnumEntry
                                 : GetControllerFamilyByControllerName(controller.Name);
        }

        /// <summary>
        /// Gets the controller family by controller name.
        /// </summary>
        /// <param name="controllerName">Name of the controller.</param>
        /// <returns>controller family</returns>
        public static CMMPASVarsT.ConfigurationControllerFamilyEnum GetControllerFamilyByControllerName(string controllerName)
        {
            // The order does not matter, since the three name tests exclude each other. A name
            // that is not CMMP-prefixed falls through to InvalidEnumEntry.
            if (IsM3Controller(controllerName))
            {
                return CMMPASVarsT.ConfigurationControllerFamilyEnum.M3;
            }
            if (IsM0Controller(controllerName))
            {
                return CMMPASVarsT.ConfigurationControllerFamilyEnum.M0;
            }
            if (IsClassicController(controllerName))
            {
                return CMMPASVarsT.ConfigurationControllerFamilyEnum.Classic;
            }

            return CMMPASVarsT.ConfigurationControllerFamilyEnum.InvalidEnumEntry;
        }

        /// <summary>
        /// Gets the controller by device value.
        /// </summary>
        /// <param name="repositoryFactory">The repository factory.</param>
        /// <param name="deviceValue">The device value.</param>
        /// <returns>Controller or null</returns>
        public static Controller GetControllerByDeviceValue(RepositoryFactory repositoryFactory, int deviceValue)
        {
            string controllerName;
            // The TryGetValue result is ignored. For an unmapped device value, controllerName
            // stays null and is passed to the repository as-is.
            deviceValueMapping.TryGetValue(deviceValue, out controllerName);
            return repositoryFactory.GetControllerRepository().GetController(controllerName);
        }

        public static string GetControllerNameByDeviceValue(int deviceValue)
        {
            string controllerName;
            // This returns null for any device value not in the table.
            deviceValueMapping.TryGetValue(deviceValue, out controllerName);
            return controllerName;
        }
        /// <summary>
        /// Determines whether controller change from M3 to M0 or classic controller or vice versa.
        /// </summary>
        /// <param name="newController">The new controller.</param>
        /// <param name="oldController">The old controller.</param>
        /// <returns>
        /// 	<c>true</c> if controller change from M3 to M0 or classic controller or vice versa; otherwise, <c>false</c>.
        /// </returns>
        public static bool ControllerFamilyChangedOnly(Controller newController, Controller oldController)
        {
            // A missing controller on either side is never treated as a family-only change.
            if (oldController == null || newController == null)
            {
                return false;
            }

            string oldControllerName = oldController.Name;
            if (IsM3OrM0Controller(oldControllerName))
            {
                // This drops the three-character family suffix ("-M3" or "-M0"), so
                // "CMMP-AS-C5-3A-M3" compares as "CMMP-AS-C5-3A". The cut is safe only because
                // IsM3OrM0Controller has just confirmed the suffix.
                oldControllerName = oldControllerName.Remove(oldControllerName.Length - 3, 3);
            }
            string newControllerName = newController.Name;
            if (IsM3OrM0Controller(newControllerName))
            {
                newControllerName = newControllerName.Remove(newControllerName.Length - 3, 3);
            }

            // This is also true when both names are identical, so no family change at all still
            // counts as "changed only". Different base sizes, such as C2 versus C5, return false.
            return oldControllerName == newControllerName;
        }

        #region Motor power stage frequency methods

        /// <summary>
        /// Determines whether the specified controller name supports higher (12 kHz) current value on half power stage frequency, when <br/>
        /// <para>
        /// Controllers with double power stage frequency support current 12 kHz value on half power drive current value.
        /// </para>
        /// <para>
        /// Controllers with single power stage frequency support current 8 kHz value on half power drive current value.
        /// </para>
        /// </summary>
        /// <param name="controllerName"></param>
        /// <returns></returns>
        public static bool SupportsHigherCurrentOnHalfPowerStageFrequency(string controllerName)
        {
            // The match is exact and case-sensitive, so names must appear exactly as in the device
            // table. The same applies to the other switch-on-name checks in this region.
            switch (controllerName)
            {
                case "CMMP-AS-C10-11A-P3":
                case "CMMP-AS-C10-11A-P3-M3":
                case "CMMP-AS-C10-11A-P3-M0":
                case "CMMP-AS-C15-11A-P3-M3":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified controller name is 12 kW.
        /// </summary>
        /// <param name="controllerName">Name of the controller.</param>
        /// <returns></returns>
        public static bool Is12kWController(string controllerName)
        {
            switch (controllerName)
            {
                case "CMMP-AS-C20-11A-P3":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified controller name has double power stage frequency.
        /// </summary>
        /// <param name="controllerName"></param>
        /// <returns></returns>
        public static bool IsDoublePowerStageFrequencyInfoVisible(string controllerName)
        {
            switch (controllerName)
            {
                case "CMMP-AS-C10-11A-P3":
                case "CMMP-AS-C20-11A-P3":
                case "CMMP-AS-C10-11A-P3-M3":
                case "CMMP-AS-C10-11A-P3-M0":
                case "CMMP-AS-C15-11A-P3-M3":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified controller name is single phase.
        /// </summary>
        /// <param name="controllerName">Name of the controller.</param>
        /// <returns></returns>
        public static bool IsSinglePhaseController(string controllerName)
        {
            switch (controllerName)
            {
                case "CMMP-AS-C2-3A":
                case "CMMP-AS-C5-3A":
                case "CMMP-AS-C2-3A-M3":
                case "CMMP-AS-C5-3A-M3":
                case "CMMP-AS-C2-3A-M0":
                case "CMMP-AS-C5-3A-M0":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified controller name is three phase.
        /// </summary>
        /// <param name="controllerName">Name of the controller.</param>
        /// <returns></returns>
        public static bool IsThreePhaseController(string controllerName)
        {
            switch (controllerName)
            {
                case "CMMP-AS-C5-11A-P3":
                case "CMMP-AS-C10-11A-P3":
                case "CMMP-AS-C20-11A-P3":
                case "CMMP-AS-C5-11A-P3-M3":
                case "CMMP-AS-C10-11A-P3-M3":
                case "CMMP-AS-C5-11A-P3-M0":
                case "CMMP-AS-C10-11A-P3-M0":
                case "CMMP-AS-C15-11A-P3-M3":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the name of the compatible M3 controller.
        /// </summary>
        /// <param name="controllerName">Name ot the controller.</param>
        /// <returns></returns>
        public static string GetCompatibleM3ControllerName(string controllerName)
        {
            switch (controllerName)
            {
                case "CMMP-AS-C2-3A":
                case "CMMP-AS-C5-3A":
                case "CMMP-AS-C5-11A-P3":
                case "CMMP-AS-C10-11A-P3":
                    // Only these classic sizes have an M3 counterpart. Every other name, including
                    // names that are already M3, yields null.
                    return string.Format("{0}-M3", controllerName);
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Determines whether option slot device is valid.
        /// </summary>
        /// <param name="controllerName">Name of the controller.</param>
        /// <param name="optionSlotDevice">The option slot device.</param>
        /// <param name="slotNumber">The slot number.</param>
        /// <returns>
        /// 	<c>true</c> if option slot device is valid; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsValidOptionSlotDevice(string controllerName, CMMPASVarsT.ConfigurationOptionSlotEnum optionSlotDevice, int slotNumber)
        {
            // Slot 1 accepts only IO extension, DeviceNet or empty. Any other card falls through
            // to false.
            if (slotNumber == 1)
            {
                switch (optionSlotDevice)
                {
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.IOExtension:
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.DeviceNet:
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.Empty:
                        return true;
                }
            }

            if (slotNumber == 2)
            {
                switch (optionSlotDevice)
                {
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.IOExtension:
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.Profibus:
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.EtherCAT:
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.Empty:
                        return true;
                    // ProfiNet and EthernetIP in slot 2 are limited to M3 controllers, and SERCOS
                    // to classic controllers.
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.ProfiNet:
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.EthernetIP:
                        return IsM3Controller(controllerName);
                    case CMMPASVarsT.ConfigurationOptionSlotEnum.SERCOS:
                        return IsClassicController(controllerName);
                }
            }

            // Slot numbers other than 1 and 2 are always invalid.
            return false;
        }

        /// <summary>
        /// Determines whether the controller time base is the trace configuration is valid.
        /// </summary>
        /// <param name="traceDuration">The trace duration.</param>
        /// <param name="controllerCycleTimeCurrent">The controller cycle time current.</param>
        /// <returns>
        ///   <c>true</c> if the controller time base is the trace configuration is valid; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsValidTraceConfigurationTimeBase(CMMPASVarsT.TraceDurationEnum traceDuration, CMMPASVarsT.ControllerCycleTimeCurrentEnum controllerCycleTimeCurrent)
        {
            double traceDurationInSeconds;
            double controllerCurrentTimeBase;

            switch (controllerCycleTimeCurrent)
            {
                case CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry62:
                    controllerCurrentTimeBase = 62.5e-6;
                    break;
                case CMMPASVarsT.ControllerCycleTimeCurrentEnum.Entry125:
                    controllerCurrentTimeBase = 125e-6;
                    break;
                default:
                    // An unknown cycle time becomes double.MaxValue, so the final comparison can
                    // never pass and the configuration is reported invalid.
                    controllerCurrentTimeBase = double.MaxValue;
                    break;
            }

            switch (traceDuration)
            {
                case CMMPASVarsT.TraceDurationEnum.Entry10ms:
                    traceDurationInSeconds = 0.01;
                    break;
                case CMMPASVarsT.TraceDurationEnum.Entry20ms:
                    traceDurationInSeconds = 0.02;
                    break;
                case CMMPASVarsT.TraceDurationEnum.Entry50ms:
                    traceDurationInSeconds = 0.05;
                    break;
                case CMMPASVarsT.TraceDurationEnum.Entry100ms:
                    traceDurationInSeconds = 0.1;
                    break;
                case CMMPASVarsT.TraceDurationEnum.Entry200ms:
                    traceDurationInSeconds = 0.2;
                    break;
                case CMMPASVarsT.TraceDurationEnum.Entry500ms:
                    traceDurationInSeconds = 0.5;
                    break;
                case CMMPASVarsT.TraceDurationEnum.Entry1s:
                    traceDurationInSeconds = 1;
                    break;
                case CMMPASVarsT.TraceDurationEnum.Entry2s:
                    traceDurationInSeconds = 2;
                    break;
                case CMMPASVarsT.TraceDurationEnum.Entry5s:
                    traceDurationInSeconds = 5;
                    break;
                case CMMPASVarsT.TraceDurationEnum.Entry10s:
                    traceDurationInSeconds = 10;
                    break;
                case CMMPASVarsT.TraceDurationEnum.Entry20s:
                    traceDurationInSeconds = 20;
                    break;
                case CMMPASVarsT.TraceDurationEnum.Entry50s:
                    traceDurationInSeconds = 50;
                    break;
                case CMMPASVarsT.TraceDurationEnum.Entry100s:
                    traceDurationInSeconds = 100;
                    break;
                case CMMPASVarsT.TraceDurationEnum.Entry200s:
                    traceDurationInSeconds = 200;
                    break;
                default:
                    // An unknown duration becomes zero. Zero divided by 256 is below every real
                    // time base, so the result is false.
                    traceDurationInSeconds = 0;
                    break;
            }

            // A trace must span at least 256 current-controller cycles. Example: 50 ms / 256 is
            // about 195 µs, which is at least the 125 µs cycle, so it is valid; 20 ms / 256 is
            // about 78 µs, which is under 125 µs, so it is invalid at that cycle but valid at 62.5
            // µs.
            return (traceDurationInSeconds / 256d) >=
                    controllerCurrentTimeBase;
        }
    }
}
