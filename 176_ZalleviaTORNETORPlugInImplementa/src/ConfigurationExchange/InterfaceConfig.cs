/*
 * Moves the controller's PLC interface settings between an interface config file and the editor's
 * parameters. When reading, the interfaceType value in the PLC interface section picks IO, one of
 * two Profibus entries, or stand-alone. Reading also registers fixed option cards on the data
 * manager and fills in the interface name, the watchdog timeout and the Profibus card settings.
 * Writing looks at the stored controller interface, chooses an embedded template and replaces its
 * {…} placeholders with current parameter values. It then parses the result into the
 * configuration. MainModeManagerConfig builds its signal names from the controller interface,
 * interface name and operating mode that this class stores.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    public class InterfaceConfig : ConfigFile
    {
        public InterfaceConfig(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
            : base(serviceProvider, "application\\control\\config\\Interface.cfg")
        {
        }

        protected override bool ReadConfigurationBeforeDownload
        {
            get
            {
                return false;
            }
        }

        protected override void ReadConfigurationInternal()
        {
            // The service provider is cast through object to the data manager. This cast is
            // outside the try block, so a provider of another type throws here and is not turned
            // into stand-alone.
            Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers.CmxrDataManager adapter = (Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers.CmxrDataManager)(object)ServiceProvider;

            // Stand-alone is the fallback when the file has no sections, when interfaceType is not
            // "1", "2" or "3", or when anything in the try block throws.
            Constants.Enums.ControllerInterface interfaceType = Constants.Enums.ControllerInterface.StandAlone;
            if (this.Configuration.GetAllSections().Length > 0)
            {
                try
                {
                    // The raw string is compared as is. For example, "4" matches no case: the name
                    // is still read, but the stand-alone branch below then clears it again.
                    switch (this.Configuration["Application.RC.PlcInterface:0"]["interfaceType"].Value)
                    {
                        case "1":
                            // IO mode registers two IO8 cards. The Profibus cases below register a
                            // single Profibus card.
                            adapter.AddFixedOptionCard(Constants.Enums.OptionCardType.IO8, true);
                            adapter.AddFixedOptionCard(Constants.Enums.OptionCardType.IO8, true);
                            interfaceType = Constants.Enums.ControllerInterface.IO;
                            this.ReadIO();
                            break;

                        case "2":
                            adapter.AddFixedOptionCard(Constants.Enums.OptionCardType.Profibus, true);
                            // Entry1 and Entry2 are kept on the card, and AddProfibusInterface
                            // later uses them to choose the Mpc1 or Mpc2 template.
                            interfaceType = this.ReadProfibus(Constants.Enums.ProfibusInterface.Entry1);
                            break;

                        case "3":
                            adapter.AddFixedOptionCard(Constants.Enums.OptionCardType.Profibus, true);
                            interfaceType = this.ReadProfibus(Constants.Enums.ProfibusInterface.Entry2);
                            break;
                    }

                    // The name is read after the switch, so a failure here also resets the result
                    // to stand-alone. Cards added and parameters set before the failure stay as
                    // they are.
                    Constants.Params.Cmxr.Configuration.CpuParameters.InterfaceName.SetValue(this.ServiceProvider, ConfigFile.QuotedStringToString(this.Configuration["Application.RC.PlcInterface:0"]["name"].Value));
                }
                catch
                {
                    // Any exception, such as a value StringToInt cannot parse, ends up here, and
                    // the type falls back to stand-alone.
                    interfaceType = Constants.Enums.ControllerInterface.StandAlone;
                }
            }

            // Stand-alone clears the name and sets the watchdog to 0, so values from an earlier
            // read do not carry over.
            if (interfaceType == Constants.Enums.ControllerInterface.StandAlone)
            {
                Constants.Params.Cmxr.Configuration.CpuParameters.InterfaceName.SetValue(this.ServiceProvider, string.Empty);
                Constants.Params.Cmxr.Configuration.CpuParameters.WatchdogTimeout.SetValue(this.ServiceProvider, 0);
            }

            // The controller interface is stored on every path. WriteConfigurationInternal and
            // MainModeManagerConfig both branch on it.
            Constants.Params.Cmxr.Configuration.ControllerInterface.SetValue(this.ServiceProvider, interfaceType);
        }

        private void ReadIO()
        {
            // The IO interface only takes the watchdog timeout from the file. The card names and
            // addresses come from elsewhere and are used only on write.
            Constants.Params.Cmxr.Configuration.CpuParameters.WatchdogTimeout.SetValue(this.ServiceProvider, ConfigFile.StringToInt(this.Configuration["Application.RC.PlcInterface:0"]["watchdogTimeout"].Value));
        }

        /// <summary>
        /// Reads the Profibus slave address, position resolution and watchdog into the Profibus
        /// card and reports which controller interface this combination is. The card index comes
        /// from what option card 0 holds when this runs.
        /// </summary>
        private Constants.Enums.ControllerInterface ReadProfibus(Constants.Enums.ProfibusInterface interfaceType)
        {
            Constants.Enums.ControllerInterface configInterfaceType;
            int cardindex;
            // If card 0 is the Profibus card, this is pure Profibus on index 0. Otherwise card 0
            // is taken as the IO card and the Profibus settings go to index 1, which gives
            // IOProfibus.
            if (Constants.Params.Cmxr.Configuration.OptionCards[0].Type.GetValue(this.ServiceProvider) == Constants.Enums.OptionCardType.Profibus)
            {
                configInterfaceType = Constants.Enums.ControllerInterface.Profibus;
                cardindex = 0;
            }
            else
            {
                configInterfaceType = Constants.Enums.ControllerInterface.IOProfibus;
                cardindex = 1;
            }

            // The slave address comes from the on-board bus slave section. The other values come
            // from the PLC interface section.
            Constants.Params.Cmxr.Configuration.OptionCards[cardindex].Profibus.Address.SetValue(this.ServiceProvider, ConfigFile.StringToInt(this.Configuration["IO.ONBOARD.KBUS:0.FM265A:0.PBDP:0.PBDPSLAVE:0"]["address"].Value));
            Constants.Params.Cmxr.Configuration.OptionCards[cardindex].Profibus.PosResolution.SetValue(this.ServiceProvider, ConfigFile.StringToInt(this.Configuration["Application.RC.PlcInterface:0"]["posResolution"].Value));
            Constants.Params.Cmxr.Configuration.CpuParameters.WatchdogTimeout.SetValue(this.ServiceProvider, ConfigFile.StringToInt(this.Configuration["Application.RC.PlcInterface:0"]["watchdogTimeout"].Value));
            Constants.Params.Cmxr.Configuration.OptionCards[cardindex].Profibus.InterfaceType.SetValue(this.ServiceProvider, interfaceType);

            // Only IOProfibus sets an operating mode. An empty name on IO entry 10 selects
            // Profibus mode, and a named one selects IO mode. Entry 10 is the one
            // MainModeManagerConfig writes as the AUTO selector when in IO mode.
            if (configInterfaceType == Constants.Enums.ControllerInterface.IOProfibus)
                if (Constants.Params.Cmxr.Configuration.OptionCards[0].Io.NameList[10].Name.GetValue(this.ServiceProvider).Length == 0)
                    Constants.Params.Cmxr.Configuration.OperatingMode.SetValue(this.ServiceProvider, Constants.Enums.OperatingMode.Profibus);
                else
                    Constants.Params.Cmxr.Configuration.OperatingMode.SetValue(this.ServiceProvider, Constants.Enums.OperatingMode.Io);

            return configInterfaceType;
        }

        /// <summary>
        /// Interfaces other than IO, IOProfibus and Profibus, stand-alone included, add nothing to
        /// the configuration.
        /// </summary>
        protected override void WriteConfigurationInternal()
        {
            switch (Constants.Params.Cmxr.Configuration.ControllerInterface.GetValue(this.ServiceProvider))
            {
                case Constants.Enums.ControllerInterface.IO:
                    this.AddIoInterface();
                    break;

                case Constants.Enums.ControllerInterface.IOProfibus:
                case Constants.Enums.ControllerInterface.Profibus:
                    this.AddProfibusInterface();
                    break;
            }
        }

        private void AddIoInterface()
        {
            string interfaceName = Constants.Params.Cmxr.Configuration.CpuParameters.InterfaceName.GetValue(this.ServiceProvider);
            // Cards 1 and 2 fill the {CardName1}/{CardAddress1} and {CardName2}/{CardAddress2}
            // placeholders. Addresses are formatted with the invariant culture, so no local number
            // format leaks in.
            string extioName = Constants.Params.Cmxr.Configuration.OptionCards[1].Name.GetValue(this.ServiceProvider);
            string dfc4kName = Constants.Params.Cmxr.Configuration.OptionCards[2].Name.GetValue(this.ServiceProvider);
            int watchdogTimeout = Constants.Params.Cmxr.Configuration.CpuParameters.WatchdogTimeout.GetValue(this.ServiceProvider);
            string extioAddress = Constants.Params.Cmxr.Configuration.OptionCards[1].Address.GetValue(this.ServiceProvider).ToString(System.Globalization.CultureInfo.InvariantCulture);
            string dfc4kAddress = Constants.Params.Cmxr.Configuration.OptionCards[2].Address.GetValue(this.ServiceProvider).ToString(System.Globalization.CultureInfo.InvariantCulture);

            // The template is an embedded resource. If the name does not match,
            // GetManifestResourceStream returns null and the StreamReader constructor throws.
            System.IO.Stream configStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ConfigFileEA.cfg");
            string config;
            using (System.IO.TextReader configReader = new System.IO.StreamReader(configStream, System.Text.Encoding.Default))
                config = configReader.ReadToEnd();

            // Replace substitutes every occurrence and inserts values verbatim, with no quoting or
            // escaping added here.
            config = config.Replace("{InterfaceName}", interfaceName);
            config = config.Replace("{WatchdogTimeout}", watchdogTimeout.ToString(System.Globalization.CultureInfo.InvariantCulture));
            config = config.Replace("{CardName1}", extioName);
            config = config.Replace("{CardName2}", dfc4kName);
            config = config.Replace("{CardAddress1}", extioAddress);
            config = config.Replace("{CardAddress2}", dfc4kAddress);

            // The filled template is parsed into the current Configuration instead of being
            // written field by field.
            this.Configuration.ReadConfiguration(new System.IO.StringReader(config));
        }

        private void AddProfibusInterface()
        {
            int cardIndex;
            // This mirrors ReadProfibus: pure Profibus uses card 0, and IOProfibus uses card 1.
            if (Constants.Params.Cmxr.Configuration.ControllerInterface.GetValue(this.ServiceProvider) == Constants.Enums.ControllerInterface.Profibus)
                cardIndex = 0;
            else
                cardIndex = 1;

            string interfaceName = Constants.Params.Cmxr.Configuration.CpuParameters.InterfaceName.GetValue(this.ServiceProvider);
            int posResolution = Constants.Params.Cmxr.Configuration.OptionCards[cardIndex].Profibus.PosResolution.GetValue(this.ServiceProvider);
            int watchdogTimeout = Constants.Params.Cmxr.Configuration.CpuParameters.WatchdogTimeout.GetValue(this.ServiceProvider);
            string profibusName = Constants.Params.Cmxr.Configuration.OptionCards[cardIndex].Name.GetValue(this.ServiceProvider);
            string profibusAddress = Constants.Params.Cmxr.Configuration.OptionCards[cardIndex].Profibus.Address.GetValue(this.ServiceProvider).ToString(System.Globalization.CultureInfo.InvariantCulture);
            System.IO.Stream configStream;
            // Entry2 selects the Mpc2 template. Entry1 and any other value fall to the default
            // Mpc1 template.
            switch (Constants.Params.Cmxr.Configuration.OptionCards[cardIndex].Profibus.InterfaceType.GetValue(this.ServiceProvider))
            {
                default:
                    configStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ConfigFileProfibusMpc1.cfg");
                    break;

                case Constants.Enums.ProfibusInterface.Entry2:
                    configStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ConfigFileProfibusMpc2.cfg");
                    break;
            }

            string config;
            using (System.IO.TextReader configReader = new System.IO.StreamReader(configStream, System.Text.Encoding.Default))
                config = configReader.ReadToEnd();
            config = config.Replace("{InterfaceName}", interfaceName);
            config = config.Replace("{PosResolution}", posResolution.ToString(System.Globalization.CultureInfo.InvariantCulture));
            config = config.Replace("{WatchdogTimeout}", watchdogTimeout.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // {ProfibusName} always gets the fixed text, while the card's own name fills
            // {ProfibusDeviceName}.
            config = config.Replace("{ProfibusName}", "MyProfibus");
            config = config.Replace("{ProfibusAddress}", profibusAddress);
            config = config.Replace("{ProfibusDeviceName}", profibusName);

            this.Configuration.ReadConfiguration(new System.IO.StringReader(config));
        }
    }
}
