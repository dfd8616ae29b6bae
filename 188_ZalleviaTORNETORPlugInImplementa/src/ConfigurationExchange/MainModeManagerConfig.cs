/*
 * Translates between the main mode manager configuration file and the editor's handling and
 * controller parameters in Params. Reading takes only the handling base offsets and angles from
 * the kinematic section into Params, or sets them to zero for interpolated handling. Writing
 * builds the whole file from Params: the mode manager section, the AUTO and HAND modes with their
 * conditions and actions, the motion-control flags and the kinematic section. Tripod handling uses
 * the MC.TRIPOD:0 section in both directions, and every other handling type uses MC.KINEMATIC:0,
 * so base values written for a handling type are read back from the same section.
 */
using System;
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
	public class MainModeManagerConfig : ConfigFile
	{
		#region ctor
		/// <summary>
		/// The relative file path is fixed and passed to the base class, so every instance
		/// addresses the same file in the controller file tree.
		/// </summary>
		public MainModeManagerConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess)
			: base(serviceProvider, fileAccess, @"application\control\config\MainModeMgr.cfg")
		{
		}
		#endregion

		#region ConfigFile overwrites
		/// <summary>
		/// Fills the six base parameters from the loaded configuration and overwrites any values
		/// they held before.
		/// </summary>
		protected override void ReadConfigurationInternal()
		{
			CMXRC2VarsT.HandlingTypeEnum HandlingType = Params.Cmxr.Handling.HandlingType.Value;
			double BaseX;
			double BaseY;
			double BaseZ;
			double BaseA;
			double BaseB;
			double BaseC;

			// Interpolated handling reads nothing from the file, and all six base values become 0
			// no matter what the kinematic section contains.
			if(HandlingType == CMXRC2VarsT.HandlingTypeEnum.Interpolated)
			{
				BaseX = 0;
				BaseY = 0;
				BaseZ = 0;
				BaseA = 0;
				BaseB = 0;
				BaseC = 0;
			}
			else
			{
				IConfigurationSection KinematicSection;
				// This choice must stay in step with the section chosen in
				// WriteConfigurationInternal, or values would be read from a section the writer
				// never fills.
				if(HandlingType == CMXRC2VarsT.HandlingTypeEnum.Tripod) KinematicSection	= Configuration["MC.TRIPOD:0"];
				else                                                    KinematicSection	= Configuration["MC.KINEMATIC:0"];

				// The entries are read by the same key names the writer uses, baseX to baseC, and
				// converted to double.
				BaseX = StringToDouble(KinematicSection["baseX"].Value);
				BaseY = StringToDouble(KinematicSection["baseY"].Value);
				BaseZ = StringToDouble(KinematicSection["baseZ"].Value);
				BaseA = StringToDouble(KinematicSection["baseA"].Value);
				BaseB = StringToDouble(KinematicSection["baseB"].Value);
				BaseC = StringToDouble(KinematicSection["baseC"].Value);
			}

			// X, Y and Z go to the displacements and A, B and C go to the orientation angles, in
			// the same order the writer reads them back.
			Params.Cmxr.Coordinates.Base.Displacements.X.Value = BaseX;
			Params.Cmxr.Coordinates.Base.Displacements.Y.Value = BaseY;
			Params.Cmxr.Coordinates.Base.Displacements.Z.Value = BaseZ;
			Params.Cmxr.Coordinates.Base.OrientationAngle.A.Value = BaseA;
			Params.Cmxr.Coordinates.Base.OrientationAngle.B.Value = BaseB;
			Params.Cmxr.Coordinates.Base.OrientationAngle.C.Value = BaseC;
		}

		protected override void WriteConfigurationInternal()
		{
			CMXRC2VarsT.ControllerInterfaceEnum ControllerInterface = Params.Cmxr.Configuration.ControllerInterface.Value;
			string PlcVarPrefix = Params.Cmxr.Configuration.CpuParameters.InterfaceName.Value;

			// usePlcSignals is "1" only for the Codesys interface; every other interface writes
			// "0".
			IConfigurationSection ManagerSection = Configuration.CreateSection("Application.RC.MAINMODEMGR:0");
			ManagerSection["toleranceTime"].Value = "1000";
			ManagerSection["usePlcSignals"].Value = Params.Cmxr.Configuration.ControllerInterface.Value == CMXRC2VarsT.ControllerInterfaceEnum.Codesys ? "1" : "0";
			
			IConfigurationEntry NoEmergencyStopEntry = ManagerSection["noEmergencyStop"];
			IConfigurationEntry DeadManEntry = ManagerSection["deadMan"];

			// For Profibus the variable names come from the PLC interface prefix, so a prefix P
			// yields "P.creg_emstop" and "P.creg_devena" in quotes. The three IO-based interfaces
			// take quoted names from the first option card's name list at indices 0, 8 and 9.
			// Codesys assigns neither entry. Any other interface throws after the manager section
			// has already been created.
			switch(ControllerInterface)
			{
				case CMXRC2VarsT.ControllerInterfaceEnum.Profibus: 
					NoEmergencyStopEntry.Value = string.Format(CultureInfo.InvariantCulture, "\"{0}.creg_emstop\"", PlcVarPrefix);
					DeadManEntry.Value         = string.Format(CultureInfo.InvariantCulture, "\"{0}.creg_devena\"", PlcVarPrefix);
					break;
				case CMXRC2VarsT.ControllerInterfaceEnum.StandAlone:
				case CMXRC2VarsT.ControllerInterfaceEnum.IO:
				case CMXRC2VarsT.ControllerInterfaceEnum.IOProfibus:
					// The error variable goes into the Application.RC section, not into the mode
					// manager section.
					Configuration["Application.RC"]["errorVar"].Value = GetQuotedString(Params.Cmxr.Configuration.OptionCards[0].Io.NameList[0].Name);
					NoEmergencyStopEntry.Value                        = GetQuotedString(Params.Cmxr.Configuration.OptionCards[0].Io.NameList[8].Name);
					DeadManEntry.Value                                = GetQuotedString(Params.Cmxr.Configuration.OptionCards[0].Io.NameList[9].Name);
					break;
				case CMXRC2VarsT.ControllerInterfaceEnum.Codesys:
					break;
				default:
					throw new ApplicationException("Unhandled control interface!");
			}//switch

			// Mode 1 is named AUTO and mode 2 is named HAND; the Conditions and Actions paths
			// further down depend on these indices.
			IConfigurationSection AutoModeSection = Configuration.CreateSection("Application.RC.MAINMODEMGR:0.MAINMODE:1");
			AutoModeSection["name"].Value = "\"AUTO\"";
			IConfigurationSection HandModeSection = Configuration.CreateSection("Application.RC.MAINMODEMGR:0.MAINMODE:2");
			HandModeSection["name"].Value = "\"HAND\"";

			IConfigurationEntry AutoModeSelectorVar = AutoModeSection["selectorVar"];
			IConfigurationEntry HandModeSelectorVar = HandModeSection["selectorVar"];
			IConfigurationEntry AutoModeSignalVar   = AutoModeSection["signalVar"];
			IConfigurationEntry HandModeSignalVar   = HandModeSection["signalVar"];


			CMXRC2VarsT.OperatingModeEnum OperatingMode = Params.Cmxr.Configuration.OperatingMode.Value;
			// The PLC-prefixed register names are used for Profibus, and for IOProfibus only when
			// the operating mode is also Profibus. The other non-Codesys interfaces fall through
			// to the name list.
			if(ControllerInterface == CMXRC2VarsT.ControllerInterfaceEnum.Profibus ||
				(ControllerInterface == CMXRC2VarsT.ControllerInterfaceEnum.IOProfibus && OperatingMode == CMXRC2VarsT.OperatingModeEnum.Profibus))
			{
				AutoModeSelectorVar.Value = string.Format(CultureInfo.InvariantCulture, "\"{0}.creg_auto\"",         PlcVarPrefix);
				AutoModeSignalVar.Value   = string.Format(CultureInfo.InvariantCulture, "\"{0}.sreg_autoactive\"",   PlcVarPrefix);
				HandModeSelectorVar.Value = string.Format(CultureInfo.InvariantCulture, "\"{0}.creg_hand\"",         PlcVarPrefix);
				HandModeSignalVar.Value   = string.Format(CultureInfo.InvariantCulture, "\"{0}.sreg_handactive\"",   PlcVarPrefix);
			}
			else if(ControllerInterface != CMXRC2VarsT.ControllerInterfaceEnum.Codesys)
			{
				// Name list indices 10 and 11 are the mode selectors, and indices 2 and 3 are the
				// matching signals for AUTO and HAND.
				AutoModeSelectorVar.Value = GetQuotedString(Params.Cmxr.Configuration.OptionCards[0].Io.NameList[10].Name);
				AutoModeSignalVar.Value   = GetQuotedString(Params.Cmxr.Configuration.OptionCards[0].Io.NameList[2].Name);
				HandModeSelectorVar.Value = GetQuotedString(Params.Cmxr.Configuration.OptionCards[0].Io.NameList[11].Name);
				HandModeSignalVar.Value   = GetQuotedString(Params.Cmxr.Configuration.OptionCards[0].Io.NameList[3].Name);
			}

			// AUTO requires the dead-man condition to be 0 and allows full speed but no jogging.
			Configuration["Application.RC.MAINMODEMGR:0.MAINMODE:1.Conditions"]["deadMan"].Value = "0";
			IConfigurationSection AutoModeActionsSection = Configuration.CreateSection("Application.RC.MAINMODEMGR:0.MAINMODE:1.Actions");
			AutoModeActionsSection["jogging"].Value      = "0";
			AutoModeActionsSection["automatic"].Value    = "1";
			AutoModeActionsSection["fullSpeed"].Value    = "1";
			AutoModeActionsSection["enableRemoteIf"].Value = "1";

			// HAND requires the dead-man condition to be 1, allows jogging and disables full
			// speed.
			Configuration["Application.RC.MAINMODEMGR:0.MAINMODE:2.Conditions"]["deadMan"].Value = "1";
			IConfigurationSection HandModeActionsSection = Configuration.CreateSection("Application.RC.MAINMODEMGR:0.MAINMODE:2.Actions");
			HandModeActionsSection["jogging"].Value      = "1";
			HandModeActionsSection["automatic"].Value    = "1";
			HandModeActionsSection["fullSpeed"].Value    = "0";
			HandModeActionsSection["enableRemoteIf"].Value = "1";

			CMXRC2VarsT.HandlingTypeEnum HandlingType = Params.Cmxr.Handling.HandlingType.Value;
			// Both H-gantry variants, with or without a Z axis, switch the two motion-control
			// options below to "0"; every other handling type gets "1".
			bool SuppositionIsHG = (HandlingType == CMXRC2VarsT.HandlingTypeEnum.HgantryWithZAxis) || (HandlingType == CMXRC2VarsT.HandlingTypeEnum.HgantryWithoutZAxis);

			IConfigurationSection McSection = Configuration.CreateSection("MC");
			McSection["autoSwitchToSegSupPosOvl"].Value  = SuppositionIsHG ? "0" : "1";
			McSection["shortRampVeloTolerance"].Value    = "0.3";
			McSection["useOvlJerkCheck"].Value           = "1";
			McSection["useTrackChangeOvl"].Value         = "1";
			McSection["useDriveDynLimForPTP"].Value      = SuppositionIsHG ? "0" : "1";
			
			IConfigurationSection KinematicSection;
			// The same Tripod/other split as in ReadConfigurationInternal keeps reading and
			// writing on the same section.
			if(HandlingType == CMXRC2VarsT.HandlingTypeEnum.Tripod) KinematicSection	= Configuration.CreateSection("MC.TRIPOD:0");
			else                                                    KinematicSection	= Configuration.CreateSection("MC.KINEMATIC:0");

			KinematicSection["name"].Value               = GetQuotedString(Params.Cmxr.Handling.HandlingName);
			switch(HandlingType)
			{
				// Tripod and Interpolated have their own robot type names, and any other handling
				// type is written as CartGeneral.
				case CMXRC2VarsT.HandlingTypeEnum.Tripod: 			KinematicSection["robotTypName"].Value = "\"Tripod\"";       break;
				case CMXRC2VarsT.HandlingTypeEnum.Interpolated:		KinematicSection["robotTypName"].Value = "\"DummyRobot\"";   break;
				default:											KinematicSection["robotTypName"].Value = "\"CartGeneral\"";   break;
			}
			// GetDoubleString receives the parameter objects themselves rather than their values,
			// and the six keys match those that ReadConfigurationInternal parses.
			KinematicSection["baseX"].Value              = GetDoubleString(Params.Cmxr.Coordinates.Base.Displacements.X);
			KinematicSection["baseY"].Value              = GetDoubleString(Params.Cmxr.Coordinates.Base.Displacements.Y);
			KinematicSection["baseZ"].Value              = GetDoubleString(Params.Cmxr.Coordinates.Base.Displacements.Z);
			KinematicSection["baseA"].Value              = GetDoubleString(Params.Cmxr.Coordinates.Base.OrientationAngle.A);
			KinematicSection["baseB"].Value              = GetDoubleString(Params.Cmxr.Coordinates.Base.OrientationAngle.B);
			KinematicSection["baseC"].Value              = GetDoubleString(Params.Cmxr.Coordinates.Base.OrientationAngle.C);
		}
		#endregion
	}
}
