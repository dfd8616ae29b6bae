/*
 * Moves the main-mode manager and kinematics base settings between a config file and the editor's
 * parameters. Reading picks the tripod or generic kinematic section from the handling type and
 * copies its six base offsets and angles into the coordinate parameters. Writing builds the
 * variable references for emergency stop, dead-man switch and the AUTO and HAND mode selectors and
 * signals. These come either from Profibus register names prefixed with the interface name or from
 * IO name list entries of option card 0. It then creates the mode and kinematic sections. The
 * controller interface, interface name and operating mode it branches on are the values
 * InterfaceConfig stores.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    public class MainModeManagerConfig : ConfigFile
    {
        public MainModeManagerConfig(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
            : base(serviceProvider, "application\\control\\config\\MainModeMgr.cfg")
        {
        }

        protected override void ReadConfigurationInternal()
        {
            // The handling type must already be set, because it decides which section the base
            // values come from.
            Constants.Enums.HandlingType handlingType = Constants.Params.Cmxr.Handling.HandlingType.GetValue(this.ServiceProvider);
            ConfigurationAccess.IConfigurationSection handlingSection;
            // Tripod reads MC.TRIPOD:0, and every other handling type reads MC.KINEMATIC:0. The
            // write path uses the same split, so the values round-trip.
            if (handlingType == Constants.Enums.HandlingType.Tripod)
                handlingSection = this.Configuration["MC.TRIPOD:0"];
            else
                handlingSection = this.Configuration["MC.KINEMATIC:0"];

            Constants.Params.Cmxr.Coordinates.Base.Displacements.X.SetValue(this.ServiceProvider, ConfigFile.StringToDouble(handlingSection["baseX"].Value));
            Constants.Params.Cmxr.Coordinates.Base.Displacements.Y.SetValue(this.ServiceProvider, ConfigFile.StringToDouble(handlingSection["baseY"].Value));
            Constants.Params.Cmxr.Coordinates.Base.Displacements.Z.SetValue(this.ServiceProvider, ConfigFile.StringToDouble(handlingSection["baseZ"].Value));
            Constants.Params.Cmxr.Coordinates.Base.OrientationAngle.A.SetValue(this.ServiceProvider, ConfigFile.StringToDouble(handlingSection["baseA"].Value));
            Constants.Params.Cmxr.Coordinates.Base.OrientationAngle.B.SetValue(this.ServiceProvider, ConfigFile.StringToDouble(handlingSection["baseB"].Value));
            Constants.Params.Cmxr.Coordinates.Base.OrientationAngle.C.SetValue(this.ServiceProvider, ConfigFile.StringToDouble(handlingSection["baseC"].Value));
        }

        protected override void WriteConfigurationInternal()
        {
            string interfaceName = Constants.Params.Cmxr.Configuration.CpuParameters.InterfaceName.GetValue(this.ServiceProvider);
            string noEStop;
            string deadManPush;
            // Only pure Profibus takes emergency stop and dead man from registers. IOProfibus uses
            // the IO entries here, even when its mode selectors come from registers below. For
            // example, interface name PB gives "PB.creg_emstop" in quotes.
            if (Constants.Params.Cmxr.Configuration.ControllerInterface.GetValue(this.ServiceProvider) == Constants.Enums.ControllerInterface.Profibus)
            {
                //creg_emstop
                noEStop = "\"" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.creg_emstop", interfaceName) + "\"";
                //creg_devena
                deadManPush = "\"" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.creg_devena", interfaceName) + "\"";
            }
            else
            {
                // errorVar is written only in the IO branch, from name list entry 0. Entries 8 and
                // 9 supply the emergency-stop and dead-man variables.
                this.Configuration["Application.RC"]["errorVar"].Value = this.GetQuotedString(Constants.Params.Cmxr.Configuration.OptionCards[0].Io.NameList[0].Name.Fullname);
                noEStop = this.GetQuotedString(Constants.Params.Cmxr.Configuration.OptionCards[0].Io.NameList[8].Name.Fullname);
                deadManPush = this.GetQuotedString(Constants.Params.Cmxr.Configuration.OptionCards[0].Io.NameList[9].Name.Fullname);
            }

            ConfigurationAccess.IConfigurationSection mainmodemgrsec = this.Configuration.CreateSection("Application.RC.MAINMODEMGR:0");
            mainmodemgrsec["deadMan"].Value = deadManPush;
            mainmodemgrsec["noEmergencyStop"].Value = noEStop;
            // The tolerance time is always the fixed text 1000.
            mainmodemgrsec["toleranceTime"].Value = "1000";

            string auto;
            string autoactive;
            string manual;
            string manualactive;
            // Mode signals come from registers for pure Profibus, or for IOProfibus whose
            // operating mode is Profibus. That mode is the one InterfaceConfig chooses when IO
            // entry 10 has no name. Otherwise IO entries 10, 2, 11 and 3 are used.
            if (Constants.Params.Cmxr.Configuration.ControllerInterface.GetValue(this.ServiceProvider) == Constants.Enums.ControllerInterface.Profibus
                || (Constants.Params.Cmxr.Configuration.ControllerInterface.GetValue(this.ServiceProvider) == Constants.Enums.ControllerInterface.IOProfibus
                && Constants.Params.Cmxr.Configuration.OperatingMode.GetValue(this.ServiceProvider) == Constants.Enums.OperatingMode.Profibus))
            {
                //creg_auto
                auto = "\"" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.creg_auto", interfaceName) + "\"";
                //sreg_autoactive
                autoactive = "\"" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.sreg_autoactive", interfaceName) + "\"";
                //creg_hand
                manual = "\"" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.creg_hand", interfaceName) + "\"";
                //sreg_handactive
                manualactive = "\"" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}.sreg_handactive", interfaceName) + "\"";
            }
            else
            {
                auto = this.GetQuotedString(Constants.Params.Cmxr.Configuration.OptionCards[0].Io.NameList[10].Name.Fullname);
                autoactive = this.GetQuotedString(Constants.Params.Cmxr.Configuration.OptionCards[0].Io.NameList[2].Name.Fullname);
                manual = this.GetQuotedString(Constants.Params.Cmxr.Configuration.OptionCards[0].Io.NameList[11].Name.Fullname);
                manualactive = this.GetQuotedString(Constants.Params.Cmxr.Configuration.OptionCards[0].Io.NameList[3].Name.Fullname);
            }

            ConfigurationAccess.IConfigurationSection mainmode1sec = this.Configuration.CreateSection("Application.RC.MAINMODEMGR:0.MAINMODE:1");
            mainmode1sec["name"].Value = "\"AUTO\"";
            mainmode1sec["selectorVar"].Value = auto;
            mainmode1sec["signalVar"].Value = autoactive;
            // AUTO gets dead-man 0 and HAND gets dead-man 1, so only HAND carries the dead-man
            // condition.
            this.Configuration["Application.RC.MAINMODEMGR:0.MAINMODE:1.Conditions"]["deadMan"].Value = "0";
            // AUTO allows automatic at full speed without jogging. HAND below allows jogging and
            // automatic, but not full speed. Both enable the remote interface.
            ConfigurationAccess.IConfigurationSection mainmode1actionssec = this.Configuration.CreateSection("Application.RC.MAINMODEMGR:0.MAINMODE:1.Actions");
            mainmode1actionssec["jogging"].Value = "0";
            mainmode1actionssec["automatic"].Value = "1";
            mainmode1actionssec["fullSpeed"].Value = "1";
            mainmode1actionssec["enableRemoteIf"].Value = "1";

            ConfigurationAccess.IConfigurationSection mainmode2sec = this.Configuration.CreateSection("Application.RC.MAINMODEMGR:0.MAINMODE:2");
            mainmode2sec["name"].Value = "\"HAND\"";
            mainmode2sec["selectorVar"].Value = manual;
            mainmode2sec["signalVar"].Value = manualactive;
            this.Configuration["Application.RC.MAINMODEMGR:0.MAINMODE:2.Conditions"]["deadMan"].Value = "1";
            ConfigurationAccess.IConfigurationSection mainmode2actionssec = this.Configuration.CreateSection("Application.RC.MAINMODEMGR:0.MAINMODE:2.Actions");
            mainmode2actionssec["jogging"].Value = "1";
            mainmode2actionssec["automatic"].Value = "1";
            mainmode2actionssec["fullSpeed"].Value = "0";
            mainmode2actionssec["enableRemoteIf"].Value = "1";

            // The parent MC section is created before its TRIPOD or KINEMATIC child.
            this.Configuration.CreateSection("MC");
            Constants.Enums.HandlingType handlingType = Constants.Params.Cmxr.Handling.HandlingType.GetValue(this.ServiceProvider);
            ConfigurationAccess.IConfigurationSection handlingSection;
            if (handlingType == Constants.Enums.HandlingType.Tripod)
                handlingSection = this.Configuration.CreateSection("MC.TRIPOD:0");
            else
                handlingSection = this.Configuration.CreateSection("MC.KINEMATIC:0");
            handlingSection["name"].Value = this.GetQuotedString(Constants.Params.Cmxr.Handling.HandlingName.Fullname);
            // Tripod maps to Tripod, Interpolated to DummyRobot, and every other handling type to
            // CartGeneral.
            switch (handlingType)
            {
                case Constants.Enums.HandlingType.Tripod:
                    handlingSection["robotTypName"].Value = "\"Tripod\"";
                    break;

                case Constants.Enums.HandlingType.Interpolated:
                    handlingSection["robotTypName"].Value = "\"DummyRobot\"";
                    break;

                default:
                    handlingSection["robotTypName"].Value = "\"CartGeneral\"";
                    break;
            }

            // These keys match the ones ReadConfigurationInternal parses. The values come from the
            // parameters' full names through GetDoubleString.
            handlingSection["baseX"].Value = this.GetDoubleString(Constants.Params.Cmxr.Coordinates.Base.Displacements.X.Fullname);
            handlingSection["baseY"].Value = this.GetDoubleString(Constants.Params.Cmxr.Coordinates.Base.Displacements.Y.Fullname);
            handlingSection["baseZ"].Value = this.GetDoubleString(Constants.Params.Cmxr.Coordinates.Base.Displacements.Z.Fullname);
            handlingSection["baseA"].Value = this.GetDoubleString(Constants.Params.Cmxr.Coordinates.Base.OrientationAngle.A.Fullname);
            handlingSection["baseB"].Value = this.GetDoubleString(Constants.Params.Cmxr.Coordinates.Base.OrientationAngle.B.Fullname);
            handlingSection["baseC"].Value = this.GetDoubleString(Constants.Params.Cmxr.Coordinates.Base.OrientationAngle.C.Fullname);
        }
    }
}
