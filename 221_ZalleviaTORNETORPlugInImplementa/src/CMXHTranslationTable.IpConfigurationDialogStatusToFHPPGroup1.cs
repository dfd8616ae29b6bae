namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    #region --- Using ------------------------------------------------------------------------------
    using Zallevia.EditorSDK.Translation;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    #endregion

    /// <summary>
    /// The translation table for the CMxH family.
    /// </summary>
    public partial class CMXHTranslationTable : DrivesTranslationTable
    {
        /// <summary>
        /// Gets the IP Configuration Dialog Status.
        /// </summary>
        /// <value>The IP Configuration Dialog Status.</value>
        public TranslationItem IpConfigurationDialogStatus
        {
            // This getter returns the stored item as it is, with no copy, lookup or fallback.
            // Every read yields the same instance, so a change made to it through one caller shows
            // up for all callers.
            get
            {
                return ipConfigurationDialogStatus;
            }
        }

        /// <summary>
        /// Gets the IP Configuration Dialog Hint.
        /// </summary>
        /// <value>The IP Configuration Dialog Hint.</value>
        public TranslationItem IpConfigurationDialogHint
        {
            get
            {
                return ipConfigurationDialogHint;
            }
        }

        /// <summary>
        /// Gets the IP Configuration Dialog OK.
        /// </summary>
        /// <value>The IP Configuration Dialog OK.</value>
        public TranslationItem IpConfigurationDialogOK
        {
            get
            {
                return ipConfigurationDialogOK;
            }
        }

        /// <summary>
        /// Gets the IP Configuration Dialog Cancel.
        /// </summary>
        /// <value>The IP Configuration Dialog Cancel.</value>
        public TranslationItem IpConfigurationDialogCancel
        {
            get
            {
                return ipConfigurationDialogCancel;
            }
        }

        /// <summary>
        /// Gets the IP Configuration Dialog Help.
        /// </summary>
        /// <value>The IP Configuration Dialog Help.</value>
        public TranslationItem IpConfigurationDialogHelp
        {
            get
            {
                return ipConfigurationDialogHelp;
            }
        }

        /// <summary>
        /// Gets the IP Configuration Dialog Error Provider Invalid IP Address.
        /// </summary>
        /// <value>The IP Configuration Dialog Error Provider Invalid IP Address.</value>
        public TranslationItem IpConfigurationDialogErrorProviderInvalidIpAddress
        {
            // The error provider texts for address validation are exposed only as read-only
            // properties. Dialogs can read them but cannot swap them out.
            get
            {
                return ipConfigurationDialogErrorProviderInvalidIpAddress;
            }
        }
        
        /// <summary>
        /// Gets the IP Configuration Dialog Error Provider Invalid Subnet Mask.
        /// </summary>
        /// <value>The IP Configuration Dialog Error Provider Invalid Subnet Mask.</value>
        public TranslationItem IpConfigurationDialogErrorProviderInvalidSubnetMask
        {
            get
            {
                return ipConfigurationDialogErrorProviderInvalidSubnetMask;
            }
        }

        /// <summary>
        /// Gets the IP Configuration Dialog Error Provider Same Subnet Validator.
        /// </summary>
        /// <value>The IP Configuration Dialog Error Provider Same Subnet Validator.</value>
        public TranslationItem IpConfigurationDialogErrorProviderSameSubnetValidator
        {
            get
            {
                return ipConfigurationDialogErrorProviderSameSubnetValidator;
            }
        }

        /// <summary>
        /// Gets the IP Status Dialog Title.
        /// </summary>
        /// <value>The IP Status Dialog Title.</value>
        public TranslationItem IpStatusDialogTitle
        {
            get
            {
                return ipStatusDialogTitle;
            }
        }

        /// <summary>
        /// Gets the IP Status Dialog Connection State.
        /// </summary>
        /// <value>The IP Status Dialog Connection State.</value>
        public TranslationItem IpStatusDialogConnectionState
        {
            get
            {
                return ipStatusDialogConnectionState;
            }
        }

        /// <summary>
        /// Gets the IP Status Dialog AddressType.
        /// </summary>
        /// <value>The IP Status Dialog AddressType.</value>
        public TranslationItem IpStatusDialogAddressType
        {
            get
            {
                return ipStatusDialogAddressType;
            }
        }

        /// <summary>
        /// Gets the IP Status Dialog IP Address.
        /// </summary>
        /// <value>The IP Status Dialog IP Address.</value>
        public TranslationItem IpStatusDialogIpAddress
        {
            get
            {
                return ipStatusDialogIpAddress;
            }
        }

        /// <summary>
        /// Gets the IP Status Dialog Subnet Mask.
        /// </summary>
        /// <value>The IP Status Dialog Subnet Mask.</value>
        public TranslationItem IpStatusDialogSubnetMask
        {
            get
            {
                return ipStatusDialogSubnetMask;
            }
        }

        /// <summary>
        /// Gets the IP Status Dialog Default Gateway.
        /// </summary>
        /// <value>The IP Status Dialog Default Gateway.</value>
        public TranslationItem IpStatusDialogDefaultGateway
        {
            get
            {
                return ipStatusDialogDefaultGateway;
            }
        }

        /// <summary>
        /// Gets the IP Status Dialog DHCP.
        /// </summary>
        /// <value>The IP Status Dialog DHCP.</value>
        public TranslationItem IpStatusDialogDHCP
        {
            get
            {
                return ipStatusDialogDHCP;
            }
        }

        /// <summary>
        /// Gets the IP Status Dialog Automatic IP.
        /// </summary>
        /// <value>The IP Status Dialog Automatic IP.</value>
        public TranslationItem IpStatusDialogAutomaticIp
        {
            get
            {
                return ipStatusDialogAutomaticIp;
            }
        }

        /// <summary>
        /// Gets the IP Status Dialog Manual IP.
        /// </summary>
        /// <value>The IP Status Dialog Manual IP.</value>
        public TranslationItem IpStatusDialogManualIp
        {
            get
            {
                return ipStatusDialogManualIp;
            }
        }

        /// <summary>
        /// Gets the IP Status Dialog Close.
        /// </summary>
        /// <value>The IP Status Dialog Close.</value>
        public TranslationItem IpStatusDialogClose
        {
            get
            {
                return ipStatusDialogClose;
            }
        }

        /// <summary>
        /// Gets the IP Status Dialog Help.
        /// </summary>
        /// <value>The IP Status Dialog Help.</value>
        public TranslationItem IpStatusDialogHelp
        {
            get
            {
                return ipStatusDialogHelp;
            }
        }

        /// <summary>
        /// Gets the Wizard Dialog OK.
        /// </summary>
        /// <value>The Wizard Dialog OK.</value>
        public TranslationItem WizardDialogOK
        {
            get
            {
                return wizardDialogOK;
            }
        }

        /// <summary>
        /// Gets the Wizard Dialog Back.
        /// </summary>
        /// <value>The Wizard Dialog Back.</value>
        public TranslationItem WizardDialogBack
        {
            get
            {
                return wizardDialogBack;
            }
        }

        /// <summary>
        /// Gets the Wizard Dialog Next.
        /// </summary>
        /// <value>The Wizard Dialog Next.</value>
        public TranslationItem WizardDialogNext
        {
            get
            {
                return wizardDialogNext;
            }
        }

        /// <summary>
        /// Gets the Wizard Dialog Finish.
        /// </summary>
        /// <value>The Wizard Dialog Finish.</value>
        public TranslationItem WizardDialogFinish
        {
            get
            {
                return wizardDialogFinish;
            }
        }

        /// <summary>
        /// Gets the Wizard Dialog Cancel.
        /// </summary>
        /// <value>The Wizard Dialog Cancel.</value>
        public TranslationItem WizardDialogCancel
        {
            get
            {
                return wizardDialogCancel;
            }
        }

        /// <summary>
        /// Gets the Wizard Dialog Help.
        /// </summary>
        /// <value>The Wizard Dialog Help.</value>
        public TranslationItem WizardDialogHelp
        {
            get
            {
                return wizardDialogHelp;
            }
        }

        /// <summary>
        /// Gets the Editability User Control Enable Edit.
        /// </summary>
        /// <value>The Editability User Control Enable Edit.</value>
        public TranslationItem EditabilityUserControlEnableEdit
        {
            get
            {
                return editabilityUserControlEnableEdit;
            }
        }

        /// <summary>
        /// Gets the Editability User Control Disable Edit.
        /// </summary>
        /// <value>The Editability User Control Disable Edit.</value>
        public TranslationItem EditabilityUserControlDisableEdit
        {
            get
            {
                return editabilityUserControlDisableEdit;
            }
        }

        /// <summary>
        /// Gets the Editability User Control Default Values.
        /// </summary>
        /// <value>The Editability User Control Default Values.</value>
        public TranslationItem EditabilityUserControlDefaultValues
        {
            get
            {
                return editabilityUserControlDefaultValues;
            }
        }

        /// <summary>
        /// Gets the Editability User Control ToolTip Enable Edit.
        /// </summary>
        /// <value>The Editability User Control ToolTip Enable Edit.</value>
        public TranslationItem EditabilityUserControlToolTipEnableEdit
        {
            get
            {
                return editabilityUserControlToolTipEnableEdit;
            }
        }

        /// <summary>
        /// Gets the Editability User Control ToolTip Disable Edit.
        /// </summary>
        /// <value>The Editability User Control ToolTip Disable Edit.</value>
        public TranslationItem EditabilityUserControlToolTipDisableEdit
        {
            get
            {
                return editabilityUserControlToolTipDisableEdit;
            }
        }

        /// <summary>
        /// Gets the Editability User Control ToolTip Default Values.
        /// </summary>
        /// <value>The Editability User Control ToolTip Default Values.</value>
        public TranslationItem EditabilityUserControlToolTipDefaultValues
        {
            get
            {
                return editabilityUserControlToolTipDefaultValues;
            }
        }

        /// <summary>
        /// Gets ConfigurationInfoPanelNoConfiguration.
        /// </summary>
        /// <value>The ConfigurationInfoPanelNoConfiguration.</value>
        public TranslationItem ConfigurationInfoPanelNoConfiguration
        {
            get
            {
                return configurationInfoPanelNoConfiguration;
            }
        }

        /// <summary>
        /// Gets ConfigurationInfoPanelInvalidConfiguration.
        /// </summary>
        /// <value>The ConfigurationInfoPanelInvalidConfiguration.</value>
        public TranslationItem ConfigurationInfoPanelInvalidConfiguration
        {
            get
            {
                return configurationInfoPanelInvalidConfiguration;
            }
        }

        /// <summary>
        /// Gets ConfigurationInfoPanelCreate.
        /// </summary>
        /// <value>ConfigurationInfoPanelCreate.</value>
        public TranslationItem ConfigurationInfoPanelCreate
        {
            get
            {
                return configurationInfoPanelCreate;
            }
        }

        /// <summary>
        /// Gets DeviceError1.
        /// </summary>
        /// <value>The DeviceError1.</value>
        public TranslationItem DeviceError1
        {
            // Device error items are reached by name, not by code. The property order here does
            // not follow the numeric order, so a new code needs its own property and cannot be
            // derived from the number.
            get
            {
                return deviceError1;
            }
        }

        /// <summary>
        /// Gets DeviceError16.
        /// </summary>
        /// <value>The DeviceError16.</value>
        public TranslationItem DeviceError16
        {
            get
            {
                return deviceError16;
            }
        }

        /// <summary>
        /// Gets DeviceError52.
        /// </summary>
        /// <value>The DeviceError52.</value>
        public TranslationItem DeviceError52
        {
            get
            {
                return deviceError52;
            }
        }

        /// <summary>
        /// Gets DeviceError37.
        /// </summary>
        /// <value>The DeviceError37.</value>
        public TranslationItem DeviceError37
        {
            get
            {
                return deviceError37;
            }
        }

        /// <summary>
        /// Gets DeviceError3.
        /// </summary>
        /// <value>The DeviceError3.</value>
        public TranslationItem DeviceError3
        {
            get
            {
                return deviceError3;
            }
        }

        /// <summary>
        /// Gets DeviceError10.
        /// </summary>
        /// <value>The DeviceError10.</value>
        public TranslationItem DeviceError10
        {
            get
            {
                return deviceError10;
            }
        }

        /// <summary>
        /// Gets DeviceError64.
        /// </summary>
        /// <value>The DeviceError64.</value>
        public TranslationItem DeviceError64
        {
            get
            {
                return deviceError64;
            }
        }

        /// <summary>
        /// Gets DeviceError2.
        /// </summary>
        /// <value>The DeviceError2.</value>
        public TranslationItem DeviceError2
        {
            get
            {
                return deviceError2;
            }
        }

        /// <summary>
        /// Gets DeviceError11.
        /// </summary>
        /// <value>The DeviceError11.</value>
        public TranslationItem DeviceError11
        {
            get
            {
                return deviceError11;
            }
        }

        /// <summary>
        /// Gets DeviceError39.
        /// </summary>
        /// <value>The DeviceError39.</value>
        public TranslationItem DeviceError39
        {
            get
            {
                return deviceError39;
            }
        }

        /// <summary>
        /// Gets DeviceError56.
        /// </summary>
        /// <value>The DeviceError56.</value>
        public TranslationItem DeviceError56
        {
            get
            {
                return deviceError56;
            }
        }

        /// <summary>
        /// Gets DeviceError6.
        /// </summary>
        /// <value>The DeviceError6.</value>
        public TranslationItem DeviceError6
        {
            get
            {
                return deviceError6;
            }
        }

        /// <summary>
        /// Gets DeviceError13.
        /// </summary>
        /// <value>The DeviceError13.</value>
        public TranslationItem DeviceError13
        {
            get
            {
                return deviceError13;
            }
        }

        /// <summary>
        /// Gets DeviceError29.
        /// </summary>
        /// <value>The DeviceError29.</value>
        public TranslationItem DeviceError29
        {
            get
            {
                return deviceError29;
            }
        }

        /// <summary>
        /// Gets DeviceError28.
        /// </summary>
        /// <value>The DeviceError28.</value>
        public TranslationItem DeviceError28
        {
            get
            {
                return deviceError28;
            }
        }

        /// <summary>
        /// Gets DeviceError38.
        /// </summary>
        /// <value>The DeviceError38.</value>
        public TranslationItem DeviceError38
        {
            get
            {
                return deviceError38;
            }
        }

        /// <summary>
        /// Gets DeviceError54.
        /// </summary>
        /// <value>The DeviceError54.</value>
        public TranslationItem DeviceError54
        {
            get
            {
                return deviceError54;
            }
        }

        /// <summary>
        /// Gets DeviceError53.
        /// </summary>
        /// <value>The DeviceError53.</value>
        public TranslationItem DeviceError53
        {
            get
            {
                return deviceError53;
            }
        }

        /// <summary>
        /// Gets DeviceError60.
        /// </summary>
        /// <value>The DeviceError60.</value>
        public TranslationItem DeviceError60
        {
            get
            {
                return deviceError60;
            }
        }

        /// <summary>
        /// Gets DeviceError50.
        /// </summary>
        /// <value>The DeviceError50.</value>
        public TranslationItem DeviceError50
        {
            get
            {
                return deviceError50;
            }
        }

        /// <summary>
        /// Gets DeviceError44.
        /// </summary>
        /// <value>The DeviceError44.</value>
        public TranslationItem DeviceError44
        {
            get
            {
                return deviceError44;
            }
        }

        /// <summary>
        /// Gets DeviceError32.
        /// </summary>
        /// <value>The DeviceError32.</value>
        public TranslationItem DeviceError32
        {
            get
            {
                return deviceError32;
            }
        }

        /// <summary>
        /// Gets DeviceError33.
        /// </summary>
        /// <value>The DeviceError33.</value>
        public TranslationItem DeviceError33
        {
            get
            {
                return deviceError33;
            }
        }

        /// <summary>
        /// Gets DeviceError15.
        /// </summary>
        /// <value>The DeviceError15.</value>
        public TranslationItem DeviceError15
        {
            get
            {
                return deviceError15;
            }
        }

        /// <summary>
        /// Gets DeviceError31.
        /// </summary>
        /// <value>The DeviceError31.</value>
        public TranslationItem DeviceError31
        {
            get
            {
                return deviceError31;
            }
        }

        /// <summary>
        /// Gets DeviceError30.
        /// </summary>
        /// <value>The DeviceError30.</value>
        public TranslationItem DeviceError30
        {
            get
            {
                return deviceError30;
            }
        }

        /// <summary>
        /// Gets DeviceError66.
        /// </summary>
        /// <value>The DeviceError66.</value>
        public TranslationItem DeviceError66
        {
            get
            {
                return deviceError66;
            }
        }

        /// <summary>
        /// Gets DeviceError62.
        /// </summary>
        /// <value>The DeviceError62.</value>
        public TranslationItem DeviceError62
        {
            get
            {
                return deviceError62;
            }
        }

        /// <summary>
        /// Gets DeviceError61.
        /// </summary>
        /// <value>The DeviceError61.</value>
        public TranslationItem DeviceError61
        {
            get
            {
                return deviceError61;
            }
        }

        /// <summary>
        /// Gets DeviceError4.
        /// </summary>
        /// <value>The DeviceError4.</value>
        public TranslationItem DeviceError4
        {
            get
            {
                return deviceError4;
            }
        }

        /// <summary>
        /// Gets DeviceError65.
        /// </summary>
        /// <value>The DeviceError65.</value>
        public TranslationItem DeviceError65
        {
            get
            {
                return deviceError65;
            }
        }

        /// <summary>
        /// Gets DeviceError48.
        /// </summary>
        /// <value>The DeviceError48.</value>
        public TranslationItem DeviceError48
        {
            get
            {
                return deviceError48;
            }
        }

        /// <summary>
        /// Gets DeviceError9.
        /// </summary>
        /// <value>The DeviceError9.</value>
        public TranslationItem DeviceError9
        {
            get
            {
                return deviceError9;
            }
        }

        /// <summary>
        /// Gets DeviceError5.
        /// </summary>
        /// <value>The DeviceError5.</value>
        public TranslationItem DeviceError5
        {
            get
            {
                return deviceError5;
            }
        }

        /// <summary>
        /// Gets DeviceError36.
        /// </summary>
        /// <value>The DeviceError36.</value>
        public TranslationItem DeviceError36
        {
            get
            {
                return deviceError36;
            }
        }

        /// <summary>
        /// Gets DeviceError57.
        /// </summary>
        /// <value>The DeviceError57.</value>
        public TranslationItem DeviceError57
        {
            get
            {
                return deviceError57;
            }
        }

        /// <summary>
        /// Gets DeviceError14.
        /// </summary>
        /// <value>The DeviceError14.</value>
        public TranslationItem DeviceError14
        {
            get
            {
                return deviceError14;
            }
        }

        /// <summary>
        /// Gets DeviceError45.
        /// </summary>
        /// <value>The DeviceError45.</value>
        public TranslationItem DeviceError45
        {
            get
            {
                return deviceError45;
            }
        }

        /// <summary>
        /// Gets DeviceError23.
        /// </summary>
        /// <value>The DeviceError23.</value>
        public TranslationItem DeviceError23
        {
            get
            {
                return deviceError23;
            }
        }

        /// <summary>
        /// Gets DeviceError24.
        /// </summary>
        /// <value>The DeviceError24.</value>
        public TranslationItem DeviceError24
        {
            get
            {
                return deviceError24;
            }
        }

        /// <summary>
        /// Gets DeviceError26.
        /// </summary>
        /// <value>The DeviceError26.</value>
        public TranslationItem DeviceError26
        {
            get
            {
                return deviceError26;
            }
        }

        /// <summary>
        /// Gets DeviceError27.
        /// </summary>
        /// <value>The DeviceError27.</value>
        public TranslationItem DeviceError27
        {
            get
            {
                return deviceError27;
            }
        }

        /// <summary>
        /// Gets DeviceError21.
        /// </summary>
        /// <value>The DeviceError21.</value>
        public TranslationItem DeviceError21
        {
            get
            {
                return deviceError21;
            }
        }

        /// <summary>
        /// Gets DeviceError22.
        /// </summary>
        /// <value>The DeviceError22.</value>
        public TranslationItem DeviceError22
        {
            get
            {
                return deviceError22;
            }
        }

        /// <summary>
        /// Gets DeviceError51.
        /// </summary>
        /// <value>The DeviceError51.</value>
        public TranslationItem DeviceError51
        {
            get
            {
                return deviceError51;
            }
        }

        /// <summary>
        /// Gets DeviceError25.
        /// </summary>
        /// <value>The DeviceError25.</value>
        public TranslationItem DeviceError25
        {
            get
            {
                return deviceError25;
            }
        }

        /// <summary>
        /// Gets DeviceError12.
        /// </summary>
        /// <value>The DeviceError12.</value>
        public TranslationItem DeviceError12
        {
            get
            {
                return deviceError12;
            }
        }

        /// <summary>
        /// Gets DeviceError43.
        /// </summary>
        /// <value>The DeviceError43.</value>
        public TranslationItem DeviceError43
        {
            get
            {
                return deviceError43;
            }
        }

        /// <summary>
        /// Gets DeviceError8.
        /// </summary>
        /// <value>The DeviceError8.</value>
        public TranslationItem DeviceError8
        {
            get
            {
                return deviceError8;
            }
        }

        /// <summary>
        /// Gets DeviceError7.
        /// </summary>
        /// <value>The DeviceError7.</value>
        public TranslationItem DeviceError7
        {
            get
            {
                return deviceError7;
            }
        }

        /// <summary>
        /// Gets DeviceError55.
        /// </summary>
        /// <value>The DeviceError55.</value>
        public TranslationItem DeviceError55
        {
            get
            {
                return deviceError55;
            }
        }

        /// <summary>
        /// Gets DeviceError47.
        /// </summary>
        /// <value>The DeviceError47.</value>
        public TranslationItem DeviceError47
        {
            get
            {
                return deviceError47;
            }
        }

        /// <summary>
        /// Gets DeviceError34.
        /// </summary>
        /// <value>The DeviceError34.</value>
        public TranslationItem DeviceError34
        {
            get
            {
                return deviceError34;
            }
        }

        /// <summary>
        /// Gets DeviceError40.
        /// </summary>
        /// <value>The DeviceError40.</value>
        public TranslationItem DeviceError40
        {
            get
            {
                return deviceError40;
            }
        }

        /// <summary>
        /// Gets DeviceError59.
        /// </summary>
        /// <value>The DeviceError59.</value>
        public TranslationItem DeviceError59
        {
            get
            {
                return deviceError59;
            }
        }

        /// <summary>
        /// Gets DeviceError58.
        /// </summary>
        /// <value>The DeviceError58.</value>
        public TranslationItem DeviceError58
        {
            get
            {
                return deviceError58;
            }
        }

        /// <summary>
        /// Gets DeviceError46.
        /// </summary>
        /// <value>The DeviceError46.</value>
        public TranslationItem DeviceError46
        {
            get
            {
                return deviceError46;
            }
        }

        /// <summary>
        /// Gets DeviceError35.
        /// </summary>
        /// <value>The DeviceError35.</value>
        public TranslationItem DeviceError35
        {
            get
            {
                return deviceError35;
            }
        }

        /// <summary>
        /// Gets DeviceError63.
        /// </summary>
        /// <value>The DeviceError63.</value>
        public TranslationItem DeviceError63
        {
            get
            {
                return deviceError63;
            }
        }

        /// <summary>
        /// Gets DeviceError20.
        /// </summary>
        /// <value>The DeviceError20.</value>
        public TranslationItem DeviceError20
        {
            get
            {
                return deviceError20;
            }
        }

        /// <summary>
        /// Gets DeviceError19.
        /// </summary>
        /// <value>The DeviceError19.</value>
        public TranslationItem DeviceError19
        {
            get
            {
                return deviceError19;
            }
        }

        /// <summary>
        /// Gets DeviceError18.
        /// </summary>
        /// <value>The DeviceError18.</value>
        public TranslationItem DeviceError18
        {
            get
            {
                return deviceError18;
            }
        }

        /// <summary>
        /// Gets DeviceError17.
        /// </summary>
        /// <value>The DeviceError17.</value>
        public TranslationItem DeviceError17
        {
            get
            {
                return deviceError17;
            }
        }

        /// <summary>
        /// Gets DeviceError41.
        /// </summary>
        /// <value>The DeviceError41.</value>
        public TranslationItem DeviceError41
        {
            get
            {
                return deviceError41;
            }
        }

        /// <summary>
        /// Gets DeviceError42.
        /// </summary>
        /// <value>The DeviceError42.</value>
        public TranslationItem DeviceError42
        {
            get
            {
                return deviceError42;
            }
        }

        /// <summary>
        /// Gets DeviceError67.
        /// </summary>
        /// <value>The DeviceError67.</value>
        public TranslationItem DeviceError67
        {
            get
            {
                return deviceError67;
            }
        }

        /// <summary>
        /// Gets DeviceError68.
        /// </summary>
        /// <value>The DeviceError68.</value>
        public TranslationItem DeviceError68
        {
            get
            {
                return deviceError68;
            }
        }

        /// <summary>
        /// Gets DeviceError71.
        /// </summary>
        /// <value>The DeviceError71.</value>
        public TranslationItem DeviceError71
        {
            get
            {
                return deviceError71;
            }
        }

        /// <summary>
        /// Gets DeviceError72.
        /// </summary>
        /// <value>The DeviceError72.</value>
        public TranslationItem DeviceError72
        {
            get
            {
                return deviceError72;
            }
        }

        /// <summary>
        /// Gets DeviceError76.
        /// </summary>
        /// <value>The DeviceError76.</value>
        public TranslationItem DeviceError76
        {
            get
            {
                return deviceError76;
            }
        }
        
        /// <summary>
        /// Gets DeviceError77.
        /// </summary>
        /// <value>DeviceError77.</value>
        public TranslationItem DeviceError77
        {
            get
            {
                return deviceError77;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Common 0.
        /// </summary>
        /// <value>The Communication Return Codes Common 0.</value>
        public TranslationItem CommunicationReturnCodesCommon0
        {
            // Each return code has a fixed property, and none is computed from the code value. A
            // code with no matching property has no text in this table.
            get
            {
                return communicationReturnCodesCommon0;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Common 1.
        /// </summary>
        /// <value>The Communication Return Codes Common 1.</value>
        public TranslationItem CommunicationReturnCodesCommon1
        {
            get
            {
                return communicationReturnCodesCommon1;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Common 2.
        /// </summary>
        /// <value>The Communication Return Codes Common 2.</value>
        public TranslationItem CommunicationReturnCodesCommon2
        {
            get
            {
                return communicationReturnCodesCommon2;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Common 3.
        /// </summary>
        /// <value>The Communication Return Codes Common 3.</value>
        public TranslationItem CommunicationReturnCodesCommon3
        {
            get
            {
                return communicationReturnCodesCommon3;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Common 4.
        /// </summary>
        /// <value>The Communication Return Codes Common 4.</value>
        public TranslationItem CommunicationReturnCodesCommon4
        {
            get
            {
                return communicationReturnCodesCommon4;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Common 5.
        /// </summary>
        /// <value>The Communication Return Codes Common 5.</value>
        public TranslationItem CommunicationReturnCodesCommon5
        {
            get
            {
                return communicationReturnCodesCommon5;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Common 16.
        /// </summary>
        /// <value>The Communication Return Codes Common 16.</value>
        public TranslationItem CommunicationReturnCodesCommon16
        {
            get
            {
                return communicationReturnCodesCommon16;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 128.
        /// </summary>
        /// <value>The Communication Return Codes Object 128.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess128
        {
            // The number in these property names is part of the name. ObjectAccess128 and
            // ParameterFile128 are separate items even though they share the number.
            get
            {
                return communicationReturnCodesObjectAccess128;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 160.
        /// </summary>
        /// <value>The Communication Return Codes Object 160.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess160
        {
            get
            {
                return communicationReturnCodesObjectAccess160;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 162.
        /// </summary>
        /// <value>The Communication Return Codes Object 162.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess162
        {
            get
            {
                return communicationReturnCodesObjectAccess162;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 163.
        /// </summary>
        /// <value>The Communication Return Codes Object 163.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess163
        {
            get
            {
                return communicationReturnCodesObjectAccess163;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 164.
        /// </summary>
        /// <value>The Communication Return Codes Object 164.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess164
        {
            get
            {
                return communicationReturnCodesObjectAccess164;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 165.
        /// </summary>
        /// <value>The Communication Return Codes Object 165.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess165
        {
            get
            {
                return communicationReturnCodesObjectAccess165;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 166.
        /// </summary>
        /// <value>The Communication Return Codes Object 166.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess166
        {
            get
            {
                return communicationReturnCodesObjectAccess166;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 167.
        /// </summary>
        /// <value>The Communication Return Codes Object 167.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess167
        {
            get
            {
                return communicationReturnCodesObjectAccess167;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 168.
        /// </summary>
        /// <value>The Communication Return Codes Object 168.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess168
        {
            get
            {
                return communicationReturnCodesObjectAccess168;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 169.
        /// </summary>
        /// <value>The Communication Return Codes Object 169.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess169
        {
            get
            {
                return communicationReturnCodesObjectAccess169;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 170.
        /// </summary>
        /// <value>The Communication Return Codes Object 170.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess170
        {
            get
            {
                return communicationReturnCodesObjectAccess170;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 171.
        /// </summary>
        /// <value>The Communication Return Codes Object 171.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess171
        {
            get
            {
                return communicationReturnCodesObjectAccess171;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 172.
        /// </summary>
        /// <value>The Communication Return Codes Object 172.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess172
        {
            get
            {
                return communicationReturnCodesObjectAccess172;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 173.
        /// </summary>
        /// <value>The Communication Return Codes Object 173.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess173
        {
            get
            {
                return communicationReturnCodesObjectAccess173;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 174.
        /// </summary>
        /// <value>The Communication Return Codes Object 174.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess174
        {
            get
            {
                return communicationReturnCodesObjectAccess174;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 224.
        /// </summary>
        /// <value>The Communication Return Codes Object 224.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess224
        {
            get
            {
                return communicationReturnCodesObjectAccess224;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Object 225.
        /// </summary>
        /// <value>The Communication Return Codes Object 225.</value>
        public TranslationItem CommunicationReturnCodesObjectAccess225
        {
            get
            {
                return communicationReturnCodesObjectAccess225;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Trace 128.
        /// </summary>
        /// <value>The Communication Return Codes Trace 128.</value>
        public TranslationItem CommunicationReturnCodesTrace128
        {
            get
            {
                return communicationReturnCodesTrace128;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Parameter file 128.
        /// </summary>
        /// <value>The Communication Return Codes Parameter file 128.</value>
        public TranslationItem CommunicationReturnCodesParameterFile128
        {
            get
            {
                return communicationReturnCodesParameterFile128;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Parameter file 129.
        /// </summary>
        /// <value>The Communication Return Codes Parameter file 129.</value>
        public TranslationItem CommunicationReturnCodesParameterFile129
        {
            get
            {
                return communicationReturnCodesParameterFile129;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Parameter file 130.
        /// </summary>
        /// <value>The Communication Return Codes Parameter file 130.</value>
        public TranslationItem CommunicationReturnCodesParameterFile130
        {
            get
            {
                return communicationReturnCodesParameterFile130;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Parameter file 131.
        /// </summary>
        /// <value>The Communication Return Codes Parameter file 131.</value>
        public TranslationItem CommunicationReturnCodesParameterFile131
        {
            get
            {
                return communicationReturnCodesParameterFile131;
            }
        }

        /// <summary>
        /// Gets the Communication Return Codes Parameter file 132.
        /// </summary>
        /// <value>The Communication Return Codes Parameter file 132.</value>
        public TranslationItem CommunicationReturnCodesParameterFile132
        {
            get
            {
                return communicationReturnCodesParameterFile132;
            }
        }

        /// <summary>
        /// Gets the FHPP Group 1.
        /// </summary>
        /// <value>The FHPP Group 1.</value>
        public TranslationItem FHPPGroup1
        {
            get
            {
                return fHPPGroup1;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 000A01.
        /// </summary>
        /// <value>The FHPP Object 000A01.</value>
        public TranslationItem FHPPObject000A01
        {
            // Object names are kept exactly as written, including the "xx" and "01" endings.
            // Renaming one changes the public member name that callers bind to.
            get
            {
                return fHPPObject000A01;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 000B01.
        /// </summary>
        /// <value>The FHPP Object 000B01.</value>
        public TranslationItem FHPPObject000B01
        {
            get
            {
                return fHPPObject000B01;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 000C01.
        /// </summary>
        /// <value>The FHPP Object 000C01.</value>
        public TranslationItem FHPPObject000C01
        {
            get
            {
                return fHPPObject000C01;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 007D01.
        /// </summary>
        /// <value>The FHPP Object 007D01.</value>
        public TranslationItem FHPPObject007D01
        {
            get
            {
                return fHPPObject007D01;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 007Fxx.
        /// </summary>
        /// <value>The FHPP Object 007Fxx.</value>
        public TranslationItem FHPPObject007Fxx
        {
            get
            {
                return fHPPObject007Fxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 00C8xx.
        /// </summary>
        /// <value>The FHPP Object 00C8xx.</value>
        public TranslationItem FHPPObject00C8xx
        {
            get
            {
                return fHPPObject00C8xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 00C9xx.
        /// </summary>
        /// <value>The FHPP Object 00C9xx.</value>
        public TranslationItem FHPPObject00C9xx
        {
            get
            {
                return fHPPObject00C9xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 00CAxx.
        /// </summary>
        /// <value>The FHPP Object 00CAxx.</value>
        public TranslationItem FHPPObject00CAxx
        {
            get
            {
                return fHPPObject00CAxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 00CBxx.
        /// </summary>
        /// <value>The FHPP Object 00CBxx.</value>
        public TranslationItem FHPPObject00CBxx
        {
            get
            {
                return fHPPObject00CBxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 00CCxx.
        /// </summary>
        /// <value>The FHPP Object 00CCxx.</value>
        public TranslationItem FHPPObject00CCxx
        {
            get
            {
                return fHPPObject00CCxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 00DCxx.
        /// </summary>
        /// <value>The FHPP Object 00DCxx.</value>
        public TranslationItem FHPPObject00DCxx
        {
            get
            {
                return fHPPObject00DCxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 00DDxx.
        /// </summary>
        /// <value>The FHPP Object 00DDxx.</value>
        public TranslationItem FHPPObject00DDxx
        {
            get
            {
                return fHPPObject00DDxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 00EAxx.
        /// </summary>
        /// <value>The FHPP Object 00EAxx.</value>
        public TranslationItem FHPPObject00EAxx
        {
            get
            {
                return fHPPObject00EAxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 00EExx.
        /// </summary>
        /// <value>The FHPP Object 00EExx.</value>
        public TranslationItem FHPPObject00EExx
        {
            get
            {
                return fHPPObject00EExx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 00F2xx.
        /// </summary>
        /// <value>The FHPP Object 00F2xx.</value>
        public TranslationItem FHPPObject00F2xx
        {
            get
            {
                return fHPPObject00F2xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 00F6xx.
        /// </summary>
        /// <value>The FHPP Object 00F6xx.</value>
        public TranslationItem FHPPObject00F6xx
        {
            get
            {
                return fHPPObject00F6xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 016001.
        /// </summary>
        /// <value>The FHPP Object 016001.</value>
        public TranslationItem FHPPObject016001
        {
            get
            {
                return fHPPObject016001;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 0190xx.
        /// </summary>
        /// <value>The FHPP Object 0190xx.</value>
        public TranslationItem FHPPObject0190xx
        {
            get
            {
                return fHPPObject0190xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 0191xx.
        /// </summary>
        /// <value>The FHPP Object 0191xx.</value>
        public TranslationItem FHPPObject0191xx
        {
            get
            {
                return fHPPObject0191xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 0192xx.
        /// </summary>
        /// <value>The FHPP Object 0192xx.</value>
        public TranslationItem FHPPObject0192xx
        {
            get
            {
                return fHPPObject0192xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 0194xx.
        /// </summary>
        /// <value>The FHPP Object 0194xx.</value>
        public TranslationItem FHPPObject0194xx
        {
            get
            {
                return fHPPObject0194xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 0196xx.
        /// </summary>
        /// <value>The FHPP Object 0196xx.</value>
        public TranslationItem FHPPObject0196xx
        {
            get
            {
                return fHPPObject0196xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 0197xx.
        /// </summary>
        /// <value>The FHPP Object 0197xx.</value>
        public TranslationItem FHPPObject0197xx
        {
            get
            {
                return fHPPObject0197xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 0198xx.
        /// </summary>
        /// <value>The FHPP Object 0198xx.</value>
        public TranslationItem FHPPObject0198xx
        {
            get
            {
                return fHPPObject0198xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 0199xx.
        /// </summary>
        /// <value>The FHPP Object 0199xx.</value>
        public TranslationItem FHPPObject0199xx
        {
            get
            {
                return fHPPObject0199xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 019Axx.
        /// </summary>
        /// <value>The FHPP Object 019Axx.</value>
        public TranslationItem FHPPObject019Axx
        {
            get
            {
                return fHPPObject019Axx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01A0xx.
        /// </summary>
        /// <value>The FHPP Object 01A0xx.</value>
        public TranslationItem FHPPObject01A0xx
        {
            get
            {
                return fHPPObject01A0xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01A1xx.
        /// </summary>
        /// <value>The FHPP Object 01A1xx.</value>
        public TranslationItem FHPPObject01A1xx
        {
            get
            {
                return fHPPObject01A1xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01A2xx.
        /// </summary>
        /// <value>The FHPP Object 01A2xx.</value>
        public TranslationItem FHPPObject01A2xx
        {
            get
            {
                return fHPPObject01A2xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01A5xx.
        /// </summary>
        /// <value>The FHPP Object 01A5xx.</value>
        public TranslationItem FHPPObject01A5xx
        {
            get
            {
                return fHPPObject01A5xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01A7xx.
        /// </summary>
        /// <value>The FHPP Object 01A7xx.</value>
        public TranslationItem FHPPObject01A7xx
        {
            get
            {
                return fHPPObject01A7xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01A9xx.
        /// </summary>
        /// <value>The FHPP Object 01A9xx.</value>
        public TranslationItem FHPPObject01A9xx
        {
            get
            {
                return fHPPObject01A9xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01AAxx.
        /// </summary>
        /// <value>The FHPP Object 01AAxx.</value>
        public TranslationItem FHPPObject01AAxx
        {
            get
            {
                return fHPPObject01AAxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01ABxx.
        /// </summary>
        /// <value>The FHPP Object 01ABxx.</value>
        public TranslationItem FHPPObject01ABxx
        {
            get
            {
                return fHPPObject01ABxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01AExx.
        /// </summary>
        /// <value>The FHPP Object 01AExx.</value>
        public TranslationItem FHPPObject01AExx
        {
            get
            {
                return fHPPObject01AExx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01AFxx.
        /// </summary>
        /// <value>The FHPP Object 01AFxx.</value>
        public TranslationItem FHPPObject01AFxx
        {
            get
            {
                return fHPPObject01AFxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01B0xx.
        /// </summary>
        /// <value>The FHPP Object 01B0xx.</value>
        public TranslationItem FHPPObject01B0xx
        {
            get
            {
                return fHPPObject01B0xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01B1xx.
        /// </summary>
        /// <value>The FHPP Object 01B1xx.</value>
        public TranslationItem FHPPObject01B1xx
        {
            get
            {
                return fHPPObject01B1xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01B2xx.
        /// </summary>
        /// <value>The FHPP Object 01B2xx.</value>
        public TranslationItem FHPPObject01B2xx
        {
            get
            {
                return fHPPObject01B2xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01B3xx.
        /// </summary>
        /// <value>The FHPP Object 01B3xx.</value>
        public TranslationItem FHPPObject01B3xx
        {
            get
            {
                return fHPPObject01B3xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01B4xx.
        /// </summary>
        /// <value>The FHPP Object 01B4xx.</value>
        public TranslationItem FHPPObject01B4xx
        {
            get
            {
                return fHPPObject01B4xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01B5xx.
        /// </summary>
        /// <value>The FHPP Object 01B5xx.</value>
        public TranslationItem FHPPObject01B5xx
        {
            get
            {
                return fHPPObject01B5xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01B6xx.
        /// </summary>
        /// <value>The FHPP Object 01B6xx.</value>
        public TranslationItem FHPPObject01B6xx
        {
            get
            {
                return fHPPObject01B6xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01B7xx.
        /// </summary>
        /// <value>The FHPP Object 01B7xx.</value>
        public TranslationItem FHPPObject01B7xx
        {
            get
            {
                return fHPPObject01B7xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01B8xx.
        /// </summary>
        /// <value>The FHPP Object 01B8xx.</value>
        public TranslationItem FHPPObject01B8xx
        {
            get
            {
                return fHPPObject01B8xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01F401.
        /// </summary>
        /// <value>The FHPP Object 01F401.</value>
        public TranslationItem FHPPObject01F401
        {
            get
            {
                return fHPPObject01F401;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01F5xx.
        /// </summary>
        /// <value>The FHPP Object 01F5xx.</value>
        public TranslationItem FHPPObject01F5xx
        {
            get
            {
                return fHPPObject01F5xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01F601.
        /// </summary>
        /// <value>The FHPP Object 01F601.</value>
        public TranslationItem FHPPObject01F601
        {
            get
            {
                return fHPPObject01F601;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 01F701.
        /// </summary>
        /// <value>The FHPP Object 01F701.</value>
        public TranslationItem FHPPObject01F701
        {
            get
            {
                return fHPPObject01F701;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 020001.
        /// </summary>
        /// <value>The FHPP Object 020001.</value>
        public TranslationItem FHPPObject020001
        {
            get
            {
                return fHPPObject020001;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 021201.
        /// </summary>
        /// <value>The FHPP Object 021201.</value>
        public TranslationItem FHPPObject021201
        {
            get
            {
                return fHPPObject021201;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 021301.
        /// </summary>
        /// <value>The FHPP Object 021301.</value>
        public TranslationItem FHPPObject021301
        {
            get
            {
                return fHPPObject021301;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 021401.
        /// </summary>
        /// <value>The FHPP Object 021401.</value>
        public TranslationItem FHPPObject021401
        {
            get
            {
                return fHPPObject021401;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 021601.
        /// </summary>
        /// <value>The FHPP Object 021601.</value>
        public TranslationItem FHPPObject021601
        {
            get
            {
                return fHPPObject021601;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 021A01.
        /// </summary>
        /// <value>The FHPP Object 021A01.</value>
        public TranslationItem FHPPObject021A01
        {
            get
            {
                return fHPPObject021A01;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 021B01.
        /// </summary>
        /// <value>The FHPP Object 021B01.</value>
        public TranslationItem FHPPObject021B01
        {
            get
            {
                return fHPPObject021B01;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 024901.
        /// </summary>
        /// <value>The FHPP Object 024901.</value>
        public TranslationItem FHPPObject024901
        {
            get
            {
                return fHPPObject024901;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 024A01.
        /// </summary>
        /// <value>The FHPP Object 024A01.</value>
        public TranslationItem FHPPObject024A01
        {
            get
            {
                return fHPPObject024A01;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 024B01.
        /// </summary>
        /// <value>The FHPP Object 024B01.</value>
        public TranslationItem FHPPObject024B01
        {
            get
            {
                return fHPPObject024B01;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 024C01.
        /// </summary>
        /// <value>The FHPP Object 024C01.</value>
        public TranslationItem FHPPObject024C01
        {
            get
            {
                return fHPPObject024C01;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 024D01.
        /// </summary>
        /// <value>The FHPP Object 024D01.</value>
        public TranslationItem FHPPObject024D01
        {
            get
            {
                return fHPPObject024D01;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 024E01.
        /// </summary>
        /// <value>The FHPP Object 024E01.</value>
        public TranslationItem FHPPObject024E01
        {
            get
            {
                return fHPPObject024E01;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 024F01.
        /// </summary>
        /// <value>The FHPP Object 024F01.</value>
        public TranslationItem FHPPObject024F01
        {
            get
            {
                return fHPPObject024F01;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 025001.
        /// </summary>
        /// <value>The FHPP Object 025001.</value>
        public TranslationItem FHPPObject025001
        {
            get
            {
                return fHPPObject025001;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 025101.
        /// </summary>
        /// <value>The FHPP Object 025101.</value>
        public TranslationItem FHPPObject025101
        {
            get
            {
                return fHPPObject025101;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 025201.
        /// </summary>
        /// <value>The FHPP Object 025201.</value>
        public TranslationItem FHPPObject025201
        {
            get
            {
                return fHPPObject025201;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 025301.
        /// </summary>
        /// <value>The FHPP Object 025301.</value>
        public TranslationItem FHPPObject025301
        {
            get
            {
                return fHPPObject025301;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 025801.
        /// </summary>
        /// <value>The FHPP Object 025801.</value>
        public TranslationItem FHPPObject025801
        {
            get
            {
                return fHPPObject025801;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 025901.
        /// </summary>
        /// <value>The FHPP Object 025901.</value>
        public TranslationItem FHPPObject025901
        {
            get
            {
                return fHPPObject025901;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 03E801.
        /// </summary>
        /// <value>The FHPP Object 03E801.</value>
        public TranslationItem FHPPObject03E801
        {
            get
            {
                return fHPPObject03E801;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 03E9xx.
        /// </summary>
        /// <value>The FHPP Object 03E9xx.</value>
        public TranslationItem FHPPObject03E9xx
        {
            get
            {
                return fHPPObject03E9xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 03EAxx.
        /// </summary>
        /// <value>The FHPP Object 03EAxx.</value>
        public TranslationItem FHPPObject03EAxx
        {
            get
            {
                return fHPPObject03EAxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 03EBxx.
        /// </summary>
        /// <value>The FHPP Object 03EBxx.</value>
        public TranslationItem FHPPObject03EBxx
        {
            get
            {
                return fHPPObject03EBxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 03EDxx.
        /// </summary>
        /// <value>The FHPP Object 03EDxx.</value>
        public TranslationItem FHPPObject03EDxx
        {
            get
            {
                return fHPPObject03EDxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 03F201.
        /// </summary>
        /// <value>The FHPP Object 03F201.</value>
        public TranslationItem FHPPObject03F201
        {
            get
            {
                return fHPPObject03F201;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 03F301.
        /// </summary>
        /// <value>The FHPP Object 03F301.</value>
        public TranslationItem FHPPObject03F301
        {
            get
            {
                return fHPPObject03F301;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 03F4xx.
        /// </summary>
        /// <value>The FHPP Object 03F4xx.</value>
        public TranslationItem FHPPObject03F4xx
        {
            get
            {
                return fHPPObject03F4xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 03F501.
        /// </summary>
        /// <value>The FHPP Object 03F501.</value>
        public TranslationItem FHPPObject03F501
        {
            get
            {
                return fHPPObject03F501;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 03F701.
        /// </summary>
        /// <value>The FHPP Object 03F701.</value>
        public TranslationItem FHPPObject03F701
        {
            get
            {
                return fHPPObject03F701;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 03F901.
        /// </summary>
        /// <value>The FHPP Object 03F901.</value>
        public TranslationItem FHPPObject03F901
        {
            get
            {
                return fHPPObject03F901;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 0400xx.
        /// </summary>
        /// <value>The FHPP Object 0400xx.</value>
        public TranslationItem FHPPObject0400xx
        {
            get
            {
                return fHPPObject0400xx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 040501.
        /// </summary>
        /// <value>The FHPP Object 040501.</value>
        public TranslationItem FHPPObject040501
        {
            get
            {
                return fHPPObject040501;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 041001.
        /// </summary>
        /// <value>The FHPP Object 041001.</value>
        public TranslationItem FHPPObject041001
        {
            get
            {
                return fHPPObject041001;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 041101.
        /// </summary>
        /// <value>The FHPP Object 041101.</value>
        public TranslationItem FHPPObject041101
        {
            get
            {
                return fHPPObject041101;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 042Cxx.
        /// </summary>
        /// <value>The FHPP Object 042Cxx.</value>
        public TranslationItem FHPPObject042Cxx
        {
            get
            {
                return fHPPObject042Cxx;
            }
        }

        /// <summary>
        /// Gets the FHPP Object 043201.
        /// </summary>
        /// <value>The FHPP Object 043201.</value>
        public TranslationItem FHPPObject043201
        {
            get
            {
                return fHPPObject043201;
            }
        }
    }
}
