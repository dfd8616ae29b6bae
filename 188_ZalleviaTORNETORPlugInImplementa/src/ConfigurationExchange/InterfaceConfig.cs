/*
 * Maps the controller's PLC interface settings between the parameter tree and the section
 * Application.RC.PlcInterface:0 of Interface.cfg. Reading decides the interface type from
 * interfaceType and then copies the name and watchdog timeout. Any exception during that reading
 * falls back to stand-alone, which clears both values. Writing supports only the Codesys interface
 * and fills the section with the quoted name and timeout plus fixed values, in the form the read
 * path expects.
 */
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    /// <summary>
    /// File access to Interface.cfg.
    /// </summary>
    public class InterfaceConfig : ConfigFile
    {
        #region ctor
        /// <summary>
        /// Initializes a new instance of the InterfaceConfig class.
        /// </summary>
        /// <param name="serviceProvider">Link to editor service provider.</param>
        /// <param name="fileAccess">Link to file transfer service.</param>
        public InterfaceConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess) : 
            base(serviceProvider, fileAccess, @"application\control\config\Interface.cfg")
        {

        }
        #endregion

        #region Overrides of ConfigFile
        /// <summary>
        /// Gets a value indicating whether the existing configuration should be read before downloading.
        /// </summary>
        protected override bool ReadConfigurationBeforeDownload
        {
            // Always false for this file; the base class consults this flag to decide whether the
            // existing configuration is read before a download.
            get { return false; }
        }

        /// <summary>
        /// Reads the configuration from the parameter array.
        /// </summary>
        protected override void ReadConfigurationInternal()
        {
            CmxrDataManager manager = (CmxrDataManager)this.ServiceProvider;

            // Stand-alone is the default. It stays the result when the file has no sections, when
            // interfaceType is not "4", or when any read below throws.
            CMXRC2VarsT.ControllerInterfaceEnum        controllerInterface    = CMXRC2VarsT.ControllerInterfaceEnum.StandAlone;

            #region Read Interface file
            // An empty configuration skips all reading, so the stand-alone branch below clears the
            // name and watchdog timeout.
            if (this.Configuration.GetAllSections().Length > 0)
            {
                // The bare catch covers every exception from the lookups and conversions. Values
                // already assigned inside the try are then overwritten by the stand-alone branch,
                // so a half-read file leaves no interface name behind.
                try
                {
                    #region Read interface type
                    string    interfaceType    = this.Configuration["Application.RC.PlcInterface:0"]["interfaceType"].Value;

                    // Only the text "4", the value AddCodesysInterface writes, selects Codesys.
                    // Any other text, or a null value, matches no case and keeps stand-alone.
                    switch (interfaceType)
                    {
                        case "4":
                            controllerInterface = CMXRC2VarsT.ControllerInterfaceEnum.Codesys;    // Codesys interface
                            break;		
                    }
                    #endregion

                    #region Read interface settings
                    // The name is set before ReadIO runs. If the timeout read then throws, this
                    // name is still cleared through the catch and the stand-alone branch.
                    Params.Cmxr.Configuration.CpuParameters.InterfaceName.Value = QuotedStringToString(this.Configuration["Application.RC.PlcInterface:0"]["name"].Value);
                    this.ReadIO();
                    #endregion
                }
                catch
                {
                    controllerInterface    = CMXRC2VarsT.ControllerInterfaceEnum.StandAlone;
                }
            }
            #endregion

            #region Handle null interface
            // Both values are reset here rather than left as the parameter tree held them, so a
            // stand-alone result always shows an empty name and a zero timeout.
            if (controllerInterface == CMXRC2VarsT.ControllerInterfaceEnum.StandAlone)
            {
                Params.Cmxr.Configuration.CpuParameters.InterfaceName.Value     = string.Empty;
                Params.Cmxr.Configuration.CpuParameters.WatchdogTimeout.Value   = 0;
            }
            #endregion

            // The interface type is stored last, after the settings it governs have been set or
            // cleared.
            Params.Cmxr.Configuration.ControllerInterface.Value = controllerInterface;
        }

        private void ReadIO()
        {
            #region Read watchdog timer
            // The timeout is unquoted before conversion because AddCodesysInterface writes it
            // inside quotes; for example, 500 is stored as "500".
            Params.Cmxr.Configuration.CpuParameters.WatchdogTimeout.Value = StringToInt(QuotedStringToString(this.Configuration["Application.RC.PlcInterface:0"]["watchdogTimeout"].Value));		// Watchdog timer
            #endregion
        }

        private CMXRC2VarsT.ControllerInterfaceEnum ReadProfibus(CMXRC2VarsT.ProfibusInterfaceEnum interfaceType)
        {
            #region Set card index
            CMXRC2VarsT.ControllerInterfaceEnum        controllerInterface;
            int                                        cardIndex;

            if (Params.Cmxr.Configuration.OptionCards[0].Type.Value == CMXRC2VarsT.OptionCardTypeEnum.FPBSV0)
            {
                controllerInterface = CMXRC2VarsT.ControllerInterfaceEnum.Profibus;
                cardIndex           = 0;                                                                // Fieldbus interface
            }
            else
            {
                controllerInterface = CMXRC2VarsT.ControllerInterfaceEnum.IOProfibus;
                cardIndex           = 1;                                                                // Io Profibus interface
            }
            #endregion

            #region Read address
            Params.Cmxr.Configuration.OptionCards[cardIndex].Profibus.Address.Value = StringToInt(this.Configuration["IO.ONBOARD.KBUS:0.FM265A:0.PBDP:0.PBDPSLAVE:0"]["address"].Value);            // Address
            #endregion

            #region Read pos resolution
            Params.Cmxr.Configuration.OptionCards[cardIndex].Profibus.PosResolution.Value = StringToInt(this.Configuration["Application.RC.PlcInterface:0"]["posResolution"].Value);                   // Position resolution
            #endregion

            #region Read watchdog timeout
            Params.Cmxr.Configuration.CpuParameters.WatchdogTimeout.Value = StringToInt(this.Configuration["Application.RC.PlcInterface:0"]["watchdogTimeout"].Value);                                  // Watchdog timer
            #endregion

            #region Store interface type
            Params.Cmxr.Configuration.OptionCards[cardIndex].Profibus.InterfaceType.Value = interfaceType;
            #endregion

            #region Detect and set profibus operating mode for io profibus interface
            if (controllerInterface == CMXRC2VarsT.ControllerInterfaceEnum.IOProfibus)
            {
                Params.Cmxr.Configuration.OperatingMode.Value = (CMXRC2VarsT.OperatingModeEnum)((Params.Cmxr.Configuration.OptionCards[0].Io.NameList[10].Name.Value.Length == 0) ? 0 : 1);
            }
            #endregion

            return controllerInterface;            
        }
        
        /// <summary>
        /// Writes the configuration to the parameter array.
        /// </summary>
        protected override void WriteConfigurationInternal()
        {
            CMXRC2VarsT.ControllerInterfaceEnum        controllerInterface    = Params.Cmxr.Configuration.ControllerInterface.Value;

            #region Configure interface
            // Only Codesys is handled. Any other interface value, including stand-alone, throws
            // before any entry is touched.
            switch (controllerInterface)
            {
                #region Codesys interface
                case CMXRC2VarsT.ControllerInterfaceEnum.Codesys:                // CodeSys profibus interface
                    this.AddCodesysInterface();
                    break;
                #endregion

                default:
                    throw new System.ArgumentException("The selected interface type is not supported!");
            }
            #endregion
        }

        private void AddCodesysInterface()
        {
            string    interfaceName    = Params.Cmxr.Configuration.CpuParameters.InterfaceName.Value;
            int       watchdogTimeout  = Params.Cmxr.Configuration.CpuParameters.WatchdogTimeout.Value;
                        
            // The indexer returns the existing section of this name or creates it, so repeated
            // writes update the same entries instead of adding a second section.
            IConfigurationSection   interfaceSection    = this.Configuration["Application.RC.PlcInterface:0"];

            // The name and timeout are wrapped in double quotes, matching the quoted form the read
            // path strips; for example, name Plc and timeout 500 become "Plc" and "500".
            interfaceSection["name"].Value = "\"" + interfaceName + "\"";
            // interfaceType 4 is the value the read path maps back to Codesys. posResolution,
            // registerOwner and activateSampler are fixed values that ReadConfigurationInternal
            // does not read back.
            interfaceSection["interfaceType"].Value = "4";
            interfaceSection["posResolution"].Value = "100";
            interfaceSection["watchdogTimeout"].Value = "\"" + watchdogTimeout.ToString(CultureInfo.InvariantCulture) + "\"";
            interfaceSection["registerOwner"].Value = "1";
            interfaceSection["activateSampler"].Value = "1";
        }
        #endregion
    }
}
