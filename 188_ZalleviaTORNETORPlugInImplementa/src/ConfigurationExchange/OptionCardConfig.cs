/*
 * Converts the controller's option-card settings between the in-memory parameter model and
 * sections of the IO system configuration file, in both directions. Reading first collects the IO
 * name list. It then finds every card header section, maps its six-character module code to a card
 * type, adds a card through the data manager and hands that card and its section to a
 * type-specific reader. Writing walks the model's cards, creates a header section for each
 * non-default card, and lets a type-specific writer add channel sub-sections while collecting
 * RC-visible names. Those names plus all axis names become the numbered IO name list, which a
 * later read uses to restore each channel's RC visibility.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    public class OptionCardConfig : ConfigFile
    {
        private const string ProbisbusSectionIdentifier = "IO.ONBOARD.KBUS:0.FM265A:0.PBDP:0";

        private const string ProbisbusSlaveSectionIdentifier = "IO.ONBOARD.KBUS:0.FM265A:0.PBDP:0.PBDPSLAVE:2";

        private const string ProfibusInBytePattern = "\"{0}_InByte{1:d2}\"";
        private const string ProfibusOutBytePattern = "\"{0}_OutByte{1:d2}\"";

        /// <summary>
        /// Matches only card header sections, not their channel sub-sections, because the pattern
        /// is anchored at both ends. "IO.ONBOARD.KBUS:0.DM272A:3" matches with CardType "DM272A",
        /// while "IO.ONBOARD.KBUS:0.DM272A:3.DI:0" does not. The index must have one or two digits.
        /// Any six characters are accepted as the type, so unknown codes reach the switch in
        /// ReadConfigurationInternal.
        /// </summary>
        private static readonly Regex optionCardHeaderExpresssion =
            new Regex(@"^IO\.ONBOARD\.KBUS:0\.(?<CardType>.{6}):\d{1,2}$", RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// Binds reading and writing to the fixed relative path of the IO system file; the
        /// protected overload lets a derived type use another file with the same layout.
        /// </summary>
        public OptionCardConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess) 
            : base(serviceProvider, fileAccess, "application\\control\\config\\IOSystem.cfg") {}

        protected OptionCardConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess, string fileName) 
            : base(serviceProvider, fileAccess, fileName) {}

        /// <summary>
        /// Rebuilds the option cards from the file. The IO name list is read before any card
        /// because several card readers need it to decide which channel names are RC-visible.
        /// </summary>
        protected override void ReadConfigurationInternal()
        {
            // The intermediate cast to object lets the compiler accept the conversion; at run time
            // it throws InvalidCastException if the provider is not a CmxrDataManager.
            CmxrDataManager dataManager = (CmxrDataManager)(object)ServiceProvider;

            //Read Io names
            IConfigurationSection ioNamesSection = Configuration[@"Application.RC.IO"];
            // Every entry of the IO name section is taken regardless of its key. Values are quoted
            // in the file and unquoted here, so they compare equal to the unquoted channel names
            // the card readers look up.
            IConfigurationEntry[] ioNames = ioNamesSection.GetAllEntries();
            List<string> availableIOs = new List<string>(ioNames.Length);

            foreach (IConfigurationEntry ioName in ioNames)
            {
                availableIOs.Add(QuotedStringToString(ioName.Value));
            }

            //Read all options cards
            Match[] optionCards = Configuration.GetAllMatchingSections(optionCardHeaderExpresssion);

            // Cards are added in the order the matching headers are returned, and each header
            // yields exactly one new card or an exception.
            foreach (Match optionCardHeader in optionCards)
            {
                //Get the card type
                CMXRC2VarsT.OptionCardTypeEnum cardType = CMXRC2VarsT.OptionCardTypeEnum.None;
                string cardTypeString = optionCardHeader.Groups[@"CardType"].Value;

                // Inverse of the mapping in WriteBaseInformation. An unknown module code stops the
                // read with an ArgumentException naming that code.
                switch (cardTypeString)
                {
                    case "DM272A":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2;
                        break;
                    case "DO272A":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.D14A2;
                        break;
                    case "DI260A":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.D16E;
                        break;
                    case "DM276A":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.D6E8APN2;
                        break;
                    case "AM280A":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.A4E4AV;
                        break;
                    case "AM280B":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.A4E4AA;
                        break;
                    case "AO240A":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.A4AV;
                        break;
                    case "AI240A":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.A4EV;
                        break;
                    case "MM240A":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.C2G2;
                        break;
                    case "FM265A":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.FPBSV0;
                        break;
                    case "TM225A":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.E4ETP1;
                        break;
                    case "TM240A":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.E6ETP2;
                        break;
                    case "FM260A":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.FPBV0;
                        break;
                    case "SM250A":
                        cardType = CMXRC2VarsT.OptionCardTypeEnum.C2G1;
                        break;
                    default:
                        throw new ArgumentException(string.Format(@"Card type '{0}' not supported!", cardTypeString));
                }

                //Add the card
                int cardIndex = dataManager.AddOptionCard(cardType);
                // AddOptionCard returns the position of the new card, which is used to fetch it
                // from the parameter model so the readers below fill that same card.
                CMXRC2VarsT.ITypeCardT card = Params.Cmxr.Configuration.OptionCards[cardIndex];

                // The match value is the whole header name because the pattern is anchored, so
                // this addresses the card's own section.
                IConfigurationSection optionCardSection = Configuration[optionCardHeader.Value];
                ReadBaseInformation(card, optionCardSection);

                // Name and address are read for every type; only types with channel data have a
                // dedicated reader. FPBV0 and C2G1 cards keep just their name and address.
                switch (cardType)
                {
                    case CMXRC2VarsT.OptionCardTypeEnum.FPBV0:
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.FPBSV0:
                        ReadProfibusCard(card, optionCardSection);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2:
                    case CMXRC2VarsT.OptionCardTypeEnum.D16E:
                    case CMXRC2VarsT.OptionCardTypeEnum.D14A2:
                    case CMXRC2VarsT.OptionCardTypeEnum.D6E8APN2:
                        ReadIOCard(card, cardType, optionCardSection, availableIOs);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.A4E4AV:
                        ReadAnalogVoltageCard(card, optionCardSection, availableIOs);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.A4E4AA:
                        ReadAnalogCurrentCard(card, optionCardSection, availableIOs);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.A4AV:
                        ReadAnalogVoltageCardA4AV(card, optionCardSection, availableIOs);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.A4EV:
                        ReadAnalogVoltageCardA4EV(card, optionCardSection, availableIOs);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.C2G2:
                        ReadEncoderCard(card, optionCardSection);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.E4ETP1:
                    case CMXRC2VarsT.OptionCardTypeEnum.E6ETP2:
                        ReadTemperatureCard(card, optionCardSection);
                        break;
                }
            }
        }

        /// <summary>
        /// Card sections are written first because the IO name list at the end is built from names
        /// collected while writing them.
        /// </summary>
        protected override void WriteConfigurationInternal()
        {
            // Names are collected in write order, card channels first and axis names last; that
            // order becomes the name:0, name:1, ... numbering.
            List<string> availableIOs = new List<string>();

            foreach (CMXRC2VarsT.ITypeCardT card in Params.Cmxr.Configuration.OptionCards)
            {
                // Default cards get no section at all, so their channels also never enter the IO
                // name list.
                if (card.IsDefaultCard.Value)
                {
                    continue;
                }

                IConfigurationSection section = WriteBaseInformation(card);

                // FPBV0 has no case and C2G1's case is empty, so these cards get only the header
                // section from WriteBaseInformation.
                switch (card.Type.Value)
                {
                    case CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2:
                    case CMXRC2VarsT.OptionCardTypeEnum.D16E:
                    case CMXRC2VarsT.OptionCardTypeEnum.D14A2:
                    case CMXRC2VarsT.OptionCardTypeEnum.D6E8APN2:
                        WriteIOCard(card, section, availableIOs);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.FPBSV0:
                        WriteProfibusCard(card, section, availableIOs);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.A4E4AA:
                        WriteAnalogCurrentCard(card, section, availableIOs);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.A4E4AV:
                        WriteAnalogVoltageCard(card, section, availableIOs);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.C2G2:
                        WriteEncoderCard(card, section, availableIOs);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.A4EV:
                        WriteAnalogVoltageCardFourInputs(card, section, availableIOs);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.A4AV:
                        WriteAnalogVoltageCardFourOutput(card, section, availableIOs);
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.C2G1:
                        break;
                    case CMXRC2VarsT.OptionCardTypeEnum.E4ETP1:
                    case CMXRC2VarsT.OptionCardTypeEnum.E6ETP2:
                        WriteTemperatureCard(card, section, availableIOs);
                        break;
                }
            }

            DetermineAxesIOs(availableIOs);

            IConfigurationSection ioNamesSection = Configuration[@"Application.RC.IO"];
            int ioNameIndex = 0;

            // Entries are numbered from 0 in list order and the value is wrapped in double quotes;
            // for example a name Gripper at position 2 becomes key name:2 with value "Gripper". A
            // name collected twice is written twice.
            foreach (var ioName in availableIOs)
            {
                ioNamesSection.CreateEntry(@"name:" + ioNameIndex++).Value = String.Format(@"""{0}""", ioName);
            }
        }

        /// <summary>
        /// Appends the names of all main, wrist and auxiliary axes, in that order, so they follow
        /// the card channel names in the IO name list. Axis names are added unconditionally, with
        /// no visibility check.
        /// </summary>
        private void DetermineAxesIOs(ICollection<string> availableIOs)
        {
            foreach (CMXRC2VarsT.ITypeAxisParametersT axis in Params.Cmxr.AxisLink.MainAxes)
            {
                availableIOs.Add(axis.Name.Value);
            }

            foreach (CMXRC2VarsT.ITypeAxisParametersT axis in Params.Cmxr.AxisLink.WristAxes)
            {
                availableIOs.Add(axis.Name.Value);
            }

            foreach (CMXRC2VarsT.ITypeAxisParametersT axis in Params.Cmxr.AxisLink.AuxiliaryAxes)
            {
                availableIOs.Add(axis.Name.Value);
            }
        }

        #region option card reading / writing

        /// <summary>
        /// Creates the card's header section from its type code and address, the inverse of the
        /// module-code switch in ReadConfigurationInternal. For example, a D16E card at address 3
        /// becomes "IO.ONBOARD.KBUS:0.DI260A:3". The returned section is the parent whose name the
        /// type-specific writers extend with channel suffixes.
        /// </summary>
        protected IConfigurationSection WriteBaseInformation(CMXRC2VarsT.ITypeCardT card)
        {
            StringBuilder sb = new StringBuilder();

            switch (card.Type.Value)
            {
                case CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2:
                    sb.Append("IO.ONBOARD.KBUS:0.DM272A:");
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D14A2:
                    sb.Append("IO.ONBOARD.KBUS:0.DO272A:");
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D16E:
                    sb.Append("IO.ONBOARD.KBUS:0.DI260A:");
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4E4AV:
                    sb.Append("IO.ONBOARD.KBUS:0.AM280A:");
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4E4AA:
                    sb.Append("IO.ONBOARD.KBUS:0.AM280B:");
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.C2G2:
                    sb.Append("IO.ONBOARD.KBUS:0.MM240A:");
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D6E8APN2:
                    sb.Append("IO.ONBOARD.KBUS:0.DM276A:");
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.FPBSV0:
                    sb.Append("IO.ONBOARD.KBUS:0.FM265A:");
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4EV:
                    sb.Append("IO.ONBOARD.KBUS:0.AI240A:");
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.A4AV:
                    sb.Append("IO.ONBOARD.KBUS:0.AO240A:");
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.C2G1:
                    sb.Append("IO.ONBOARD.KBUS:0.SM250A:");
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.E4ETP1:
                    sb.Append("IO.ONBOARD.KBUS:0.TM225A:");
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.E6ETP2:
                    sb.Append("IO.ONBOARD.KBUS:0.TM240A:");
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.FPBV0:
                    sb.Append("IO.ONBOARD.KBUS:0.FM260A:");
                    break;
                // A type not listed here throws before any section is created, so nothing is
                // written for that card.
                default:
                    throw new ArgumentException(@"Option module " + card.Type.Value + @" not supported!");
            }

            // The address forms the header index. The read pattern accepts only one or two digits,
            // so only addresses from 0 to 99 give a header that reading finds again.
            sb.Append(GetIntString(card.Address));

            IConfigurationSection section = Configuration.CreateSection(sb.ToString());
            // The name is stored quoted and the address repeated as its own key;
            // ReadBaseInformation reads both back.
            section[@"name"].Value = GetQuotedString(card.Name);
            section[@"address"].Value = GetIntString(card.Address);

            return section;
        }

        /// <summary>
        /// Mirror of WriteBaseInformation for the two common keys: the quotes around the name are
        /// removed and the address is parsed as an integer.
        /// </summary>
        protected void ReadBaseInformation(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section)
        {
            card.Name.Value = QuotedStringToString(section[@"name"].Value);
            card.Address.Value = StringToInt(section[@"address"].Value);
        }

        /// <summary>
        /// Writes one DI or DO sub-section per named digital channel. Inputs and outputs are
        /// counted separately in list order, so the n-th input entry becomes DI:n and the n-th
        /// output entry DO:n, wherever they stand in the name list.
        /// </summary>
        protected void WriteIOCard(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section, List<string> availableIOs)
        {
            int inIndex = 0;
            int outIndex = 0;
            // Example: for header "IO.ONBOARD.KBUS:0.DM272A:1" the pattern yields
            // "IO.ONBOARD.KBUS:0.DM272A:1.DI:0" for the first input.
            string outInSectionPattern = section.Name + ".{0}:{1}";

            foreach (CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT ioName in card.Io.NameList)
            {
                //Find the io section
                string ioSection = string.Empty;

                // The counters advance even for entries with an empty name. Unnamed channels
                // therefore keep their slot, and later channels keep their number.
                switch (ioName.Type.Value)
                {
                    case CMXRC2VarsT.NameListEntryTypeEnum.Input:
                    case CMXRC2VarsT.NameListEntryTypeEnum.InputFixed:
                        ioSection = string.Format(CultureInfo.InvariantCulture, outInSectionPattern, @"DI", inIndex++);
                        break;
                    case CMXRC2VarsT.NameListEntryTypeEnum.Output:
                    case CMXRC2VarsT.NameListEntryTypeEnum.OutputFixed:
                        ioSection = string.Format(CultureInfo.InvariantCulture, outInSectionPattern, @"DO", outIndex++);
                        break;
                }

                //Write
                if (ioName.Name.Value.Length > 0)
                {
                    // Only named channels get a section. The entry's comment is attached to the
                    // name key so ReadIOCard can restore it.
                    Configuration[ioSection][@"name"].Value = GetQuotedString(ioName.Name);
                    Configuration[ioSection][@"name"].Comment = ioName.Comment.Value;

                    // Only RC-visible names enter the IO name list, which is how ReadIOCard later
                    // restores the flag for outputs.
                    if (ioName.RCVisible.Value)
                    {
                        availableIOs.Add(ioName.Name.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the bus interface and slave sections below the card header. availableIOs is not
        /// extended here, so no bus names reach the IO name list.
        /// </summary>
        protected void WriteProfibusCard(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section, List<string> availableIOs)
        {
            int ioEntryCount;

            // The interface size sets both the input and the output data length. Only 12, 32 and
            // 64 bytes are handled; any other value throws.
            switch (card.Profibus.InterfaceType.Value)
            {
                case CMXRC2VarsT.ProfibusInterfaceEnum.Entry12Bytes:
                    ioEntryCount = 12;
                    break;
                case CMXRC2VarsT.ProfibusInterfaceEnum.Entry32Bytes:
                    ioEntryCount = 32;
                    break;
                case CMXRC2VarsT.ProfibusInterfaceEnum.Entry64Bytes:
                    ioEntryCount = 64;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            ////CMXR GCL configuration tool sets automatically these values - thus they must be overwritten
            IConfigurationSection profibusInterfaceSection = Configuration.CreateSection(section.Name + @".PBDP:0");
            profibusInterfaceSection[@"name"].Value = @"""MyProfibus""";
            profibusInterfaceSection[@"cycleTime"].Value = @"""DriveUpdTimer""";
            profibusInterfaceSection[@"updatePriority"].Value = @"28";
            profibusInterfaceSection[@"traceWord"].Value = @"-1";

            //Address
            IConfigurationSection slaveSection = Configuration.CreateSection(section.Name + @".PBDP:0.PBDPSLAVE:2");
            slaveSection[@"name"].Value = @"""MyProfibus_Slave""";
            // The slave address comes from the card's bus settings, not from the card address used
            // in the header.
            slaveSection[@"address"].Value = GetIntString(card.Profibus.Address);
            // In and out lengths are always equal, and ReadProfibusCard derives the interface size
            // from inDataLength alone.
            slaveSection[@"inDataLength"].Value = ioEntryCount.ToString(CultureInfo.InvariantCulture);
            slaveSection[@"outDataLength"].Value = ioEntryCount.ToString(CultureInfo.InvariantCulture);
            slaveSection[@"traceWord"].Value = @"-1";
            slaveSection[@"optional"].Value = @"1";

            IConfigurationSection profibusSlaveInSection = Configuration.CreateSection(section.Name + @".PBDP:0.PBDPSLAVE:2" + @".BAI");
            // Byte area names are derived from the card name with a suffix; a card named PB1 gives
            // "PB1_In" here and "PB1_Out" below, each written with quotes.
            profibusSlaveInSection[@"name"].Value = string.Format(@"""{0}_In""", card.Name.Value);

            IConfigurationSection profibusSlaveOutSection = Configuration.CreateSection(section.Name + @".PBDP:0.PBDPSLAVE:2" + @".BAO");
            profibusSlaveOutSection[@"name"].Value = string.Format(@"""{0}_Out""", card.Name.Value);
        }

        /// <summary>
        /// Writes the eight channels of an AM280B card: config entries 0 to 3 become inputs AI:0 to
        /// AI:3, and entries 4 to 7 become outputs AO:0 to AO:3.
        /// </summary>
        protected void WriteAnalogCurrentCard(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section, List<string> availableIOs)
        {
            section[@"cycleTime"].Value = @"""DriveUpdTimer""";
            section[@"traceWord"].Value = @"0";
            section[@"optional"].Value = @"0";

            // Channel section names are built from the fixed module prefix and the card address,
            // not from section.Name.
            const string sectionPattern = @"IO.ONBOARD.KBUS:0.AM280B:{0}.{1}:{2}";

            for (int index = 0; index < 8; index++)
            {
                var configList = card.AnalogCurrent.ConfigList[index];

                string outIn = index < 4 ? @"AI" : @"AO";
                // Example: index 5 on a card at address 2 gives "IO.ONBOARD.KBUS:0.AM280B:2.AO:1".
                string sectionString = string.Format(CultureInfo.InvariantCulture, sectionPattern, card.Address.Value, outIn, index < 4 ? index : index - 4);

                IConfigurationSection eiSection = Configuration.CreateSection(sectionString);
                eiSection[@"name"].Value = GetQuotedString(configList.Name);
                eiSection[@"name"].Comment = configList.Comment.Value;

                // Unnamed channels still get a section but are never listed as RC IOs.
                if (configList.Name.Value.Length > 0 && configList.RCVisible.Value)
                {
                    availableIOs.Add(configList.Name.Value);
                }

                // 0–20 mA is written as code 20 and 4–20 mA as 22. A mode outside these two writes
                // no operatingMode key.
                switch (configList.Mode.Value)
                {
                    case CMXRC2VarsT.AnalogModeCurrentEnum.Entry0to20:
                        eiSection[@"operatingMode"].Value = @"20";
                        break;
                    case CMXRC2VarsT.AnalogModeCurrentEnum.Entry4to20:
                        eiSection[@"operatingMode"].Value = @"22";
                        break;
                }

                eiSection[@"ignoreSensorFault"].Value = configList.SuppressSensorError.Value ? @"1" : @"0";

                // Gain and offset are written as fixed values; the analog readers do not load them
                // back into the model.
                eiSection[@"gain"].Value = @"1.0";
                eiSection[@"offset"].Value = @"0.0";
            }
        }

        /// <summary>
        /// Same layout as the current card, eight channels split into AI:0–3 and AO:0–3, but for
        /// the AM280A module with voltage modes: 0–10 V is written as code 1 and ±10 V as code 2.
        /// </summary>
        protected void WriteAnalogVoltageCard(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section, List<string> availableIOs)
        {
            section[@"cycleTime"].Value = @"""DriveUpdTimer""";
            section[@"traceWord"].Value = @"0";
            section[@"optional"].Value = @"0";

            for (int index = 0; index < 8; index++)
            {
                var configList = card.AnalogVoltage.ConfigList[index];
                
                string outIn;

                // The first four config entries are inputs and the last four are outputs, each
                // group numbered from 0.
                if (index < 4)
                {
                    outIn = @"AI";
                }
                else
                {
                    outIn = @"AO";
                }

                string sectionString = String.Format(CultureInfo.InvariantCulture, @"IO.ONBOARD.KBUS:0.AM280A:{0}.{1}:{2}", card.Address.Value, outIn, index < 4 ? index : index - 4);

                IConfigurationSection eiSection = Configuration.CreateSection(sectionString);
                eiSection[@"name"].Value = GetQuotedString(configList.Name);
                eiSection[@"name"].Comment = configList.Comment.Value;

                if (configList.Name.Value.Length > 0 && configList.RCVisible.Value)
                {
                    availableIOs.Add(configList.Name.Value);
                }

                switch (configList.Mode.Value)
                {
                    case CMXRC2VarsT.AnalogModeVoltageEnum.Entry0to10:
                        eiSection[@"operatingMode"].Value = @"1";
                        break;
                    case CMXRC2VarsT.AnalogModeVoltageEnum.PlusMinus10:
                        eiSection[@"operatingMode"].Value = @"2";
                        break;
                }

                // The sensor-fault flag is written for all eight channels as 1 or 0, which the
                // reader compares against "1".
                if (configList.SuppressSensorError.Value)
                {
                    eiSection[@"ignoreSensorFault"].Value = @"1";
                }
                else
                {
                    eiSection[@"ignoreSensorFault"].Value = @"0";
                }

                eiSection[@"gain"].Value = @"1.0";
                eiSection[@"offset"].Value = @"0.0";
            }
        }

        /// <summary>
        /// Writes the four output channels of an AO240A card. Unlike the eight-channel cards, it
        /// writes traceWord -1, always writes operating mode 2 and writes no sensor-fault flag.
        /// </summary>
        protected void WriteAnalogVoltageCardFourOutput(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section, List<string> availableIOs)
        {
            section[@"cycleTime"].Value = @"""DriveUpdTimer""";
            section[@"traceWord"].Value = @"-1";
            section[@"optional"].Value = @"0";

            for (int index = 0; index < 4; index++)
            {
                // Uses analog voltage config entries 0 to 3, the same entries
                // ReadAnalogVoltageCardA4AV fills.
                var configList = card.AnalogVoltage.ConfigList[index];
                
                string outIn = @"AO";
                string sectionString = String.Format(CultureInfo.InvariantCulture, @"IO.ONBOARD.KBUS:0.AO240A:{0}.{1}:{2}", card.Address.Value, outIn, index);

                IConfigurationSection eiSection = Configuration.CreateSection(sectionString);
                eiSection[@"name"].Value = GetQuotedString(configList.Name);
                eiSection[@"name"].Comment = configList.Comment.Value;

                if (configList.Name.Value.Length > 0 && configList.RCVisible.Value)
                {
                    availableIOs.Add(configList.Name.Value);
                }

                // Code 2 is the ±10 V mode in the other voltage writers, and the reader sets
                // PlusMinus10 for this card without looking at the file.
                eiSection[@"operatingMode"].Value = @"2";

                eiSection[@"gain"].Value = @"1.0";
                eiSection[@"offset"].Value = @"0.0";
            }
        }

        /// <summary>
        /// Writes the four input channels of an AI240A card as AI:0 to AI:3. It uses the same mode
        /// codes as WriteAnalogVoltageCard (0–10 V is 1, ±10 V is 2) and writes the sensor-fault
        /// flag.
        /// </summary>
        protected void WriteAnalogVoltageCardFourInputs(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section, List<string> availableIOs)
        {
            section[@"cycleTime"].Value = @"""DriveUpdTimer""";
            section[@"traceWord"].Value = @"-1";
            section[@"optional"].Value = @"0";

            for (int index = 0; index < 4; index++)
            {
                var configList = card.AnalogVoltage.ConfigList[index];
                
                string outIn = @"AI";
                string sectionString = String.Format(CultureInfo.InvariantCulture, @"IO.ONBOARD.KBUS:0.AI240A:{0}.{1}:{2}", card.Address.Value, outIn, index);

                IConfigurationSection eiSection = Configuration.CreateSection(sectionString);
                eiSection[@"name"].Value = GetQuotedString(configList.Name);
                eiSection[@"name"].Comment = configList.Comment.Value;

                if (configList.Name.Value.Length > 0 && configList.RCVisible.Value)
                {
                    availableIOs.Add(configList.Name.Value);
                }

                switch (configList.Mode.Value)
                {
                    case CMXRC2VarsT.AnalogModeVoltageEnum.Entry0to10:
                        eiSection[@"operatingMode"].Value = @"1";
                        break;
                    case CMXRC2VarsT.AnalogModeVoltageEnum.PlusMinus10:
                        eiSection[@"operatingMode"].Value = @"2";
                        break;
                }

                if (configList.SuppressSensorError.Value)
                {
                    eiSection[@"ignoreSensorFault"].Value = @"1";
                }
                else
                {
                    eiSection[@"ignoreSensorFault"].Value = @"0";
                }

                eiSection[@"gain"].Value = @"1.0";
                eiSection[@"offset"].Value = @"0.0";
            }
        }

        /// <summary>
        /// Writes the MM240A card: the latch input type on the header, then for each of two
        /// encoders an INC:n section with its settings and a DI:n section with its latch edge.
        /// </summary>
        protected void WriteEncoderCard(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section, List<string> availableIOs)
        {
            // The latch input type is written as its integer value; ReadEncoderCard recognizes
            // only 0 (Sink) and 1 (Source).
            section[@"latchInputType"].Value = GetIntString((IntVar)card.Encoder.LatchInputType);
            section[@"cycleTime"].Value = @"""DriveUpdTimer""";
            section[@"traceWord"].Value = @"0";
            section[@"optional"].Value = @"0";

            //Write the encoder settings
            for (int index = 0; index < 2; index++)
            {
                // Exactly two encoders are written, INC:0 and INC:1, so EncoderList must hold at
                // least two entries.
                IConfigurationSection eiSection = Configuration.CreateSection(section.Name + @".INC:" + index);

                eiSection[@"name"].Value = GetQuotedString(card.Encoder.EncoderList[index].Name);

                // A 24 V encoder is coded 0 and RS422 is coded 1, the same codes ReadEncoderCard
                // maps back.
                switch (card.Encoder.EncoderList[index].Type.Value)
                {
                    case CMXRC2VarsT.EncoderTypeEnum.Entry24V:
                        eiSection[@"encoderType"].Value = @"0";
                        break;
                    case CMXRC2VarsT.EncoderTypeEnum.RS422:
                        eiSection[@"encoderType"].Value = @"1";
                        break;
                }

                // Evaluation is coded 1 to 5 in the order Once, Twice, FourTimes, UnsignedCounter,
                // SignedCounter; ReadEncoderCard uses the same table.
                switch (card.Encoder.EncoderList[index].Evaluation.Value)
                {
                    case CMXRC2VarsT.EncoderEvaluationEnum.Once:
                        eiSection[@"edgeCount"].Value = @"1";
                        break;
                    case CMXRC2VarsT.EncoderEvaluationEnum.Twice:
                        eiSection[@"edgeCount"].Value = @"2";
                        break;
                    case CMXRC2VarsT.EncoderEvaluationEnum.FourTimes:
                        eiSection[@"edgeCount"].Value = @"3";
                        break;
                    case CMXRC2VarsT.EncoderEvaluationEnum.UnsignedCounter:
                        eiSection[@"edgeCount"].Value = @"4";
                        break;
                    case CMXRC2VarsT.EncoderEvaluationEnum.SignedCounter:
                        eiSection[@"edgeCount"].Value = @"5";
                        break;
                }

                eiSection[@"incrementsPerRev"].Value = GetIntString(card.Encoder.EncoderList[index].Increments);

                // Unlike on the analog cards, gain and offset come from the encoder's factor and
                // offset, and ReadEncoderCard loads them back.
                eiSection[@"gain"].Value = GetDoubleString(card.Encoder.EncoderList[index].Factor);
                eiSection[@"offset"].Value = GetDoubleString(card.Encoder.EncoderList[index].Offset);

                if (card.Encoder.EncoderList[index].SuppressSensorError.Value)
                {
                    eiSection[@"ignoreSensorFault"].Value = @"1";
                }
                else
                {
                    eiSection[@"ignoreSensorFault"].Value = @"0";
                }

                eiSection = Configuration.CreateSection(section.Name + @".DI:" + index);
                // The latch edge goes into the digital input section with the same index as the
                // encoder and is stored as the raw enum value.
                eiSection[@"latchEdge"].Value = ((int)card.Encoder.EncoderList[index].LatchEdge.Value).ToString(CultureInfo.InvariantCulture);

                // Encoder names are added unconditionally, even when empty, because encoders carry
                // no visibility flag.
                availableIOs.Add(card.Encoder.EncoderList[index].Name.Value);
            }
        }

        /// <summary>
        /// Writes one TI:n section per temperature channel. Only the E6ETP2 type writes the card
        /// mode and a per-channel sensor type, both as raw enum values. Channel names are not added
        /// to the IO name list.
        /// </summary>
        private void WriteTemperatureCard(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section, List<string> availableIOs)
        {
            if (card.Type.Value == CMXRC2VarsT.OptionCardTypeEnum.E6ETP2)
            {
                section[@"mode"].Value = ((int)card.Temperature.OperationMode.Value).ToString(CultureInfo.InvariantCulture);
            }

            int channelIndex = 0;
            IConfigurationSection eiSection;

            foreach (CMXRC2VarsT.TypeCardT.TemperatureT.ChannelListT.IChannelT channel in card.Temperature.ChannelList)
            {
                // Channels are numbered by their position in the channel list, starting at TI:0.
                eiSection = Configuration.CreateSection(section.Name + @".TI:" + channelIndex);
                eiSection[@"name"].Value = GetQuotedString(channel.Name);
                eiSection[@"name"].Comment = channel.Comment.Value;

                if (card.Type.Value == CMXRC2VarsT.OptionCardTypeEnum.E6ETP2)
                {
                    eiSection[@"sensorType"].Value = ((int)channel.Type.Value).ToString(CultureInfo.InvariantCulture);
                }

                if (channel.SuppressSensorError.Value)
                {
                    eiSection[@"ignoreSensorFault"].Value = @"1";
                }
                else
                {
                    eiSection[@"ignoreSensorFault"].Value = @"0";
                }

                channelIndex++;
            }
        }

        /// <summary>
        /// Restores the bus interface size from the slave's inDataLength, and then the slave
        /// address. Lengths other than 12, 32 or 64 throw, as in WriteProfibusCard.
        /// </summary>
        private void ReadProfibusCard(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section)
        {
            string profibusSectionName = section.Name + @".PBDP:0.PBDPSLAVE:2";
            IConfigurationSection profibusSection = Configuration[profibusSectionName];

            switch (StringToInt(profibusSection[@"inDataLength"].Value))
            {
                case 12:
                    card.Profibus.InterfaceType.Value = CMXRC2VarsT.ProfibusInterfaceEnum.Entry12Bytes;
                    break;
                case 32:
                    card.Profibus.InterfaceType.Value = CMXRC2VarsT.ProfibusInterfaceEnum.Entry32Bytes;
                    break;
                case 64:
                    card.Profibus.InterfaceType.Value = CMXRC2VarsT.ProfibusInterfaceEnum.Entry64Bytes;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // This fills the slave address in the bus settings; the card's own address was already
            // set by ReadBaseInformation.
            card.Profibus.Address.Value = StringToInt(profibusSection[@"address"].Value);
        }

        /// <summary>
        /// Restores the digital channel names of a card. DO:n is stored at NameList[n] and DI:n at
        /// NameList[outputOffset + n], so outputs fill the front of the list and inputs follow. For
        /// a D8E8ANP2 card, section DI:3 lands in entry 11.
        /// </summary>
        protected void ReadIOCard(CMXRC2VarsT.ITypeCardT card, CMXRC2VarsT.OptionCardTypeEnum cardType, IConfigurationSection section, List<string> availableIoNames)
        {
            int outputOffset = 0;

            // The offset is the number of output slots before the first input: 8 for the two mixed
            // cards, 14 for D14A2 and 0 for D16E.
            switch (cardType)
            {
                case CMXRC2VarsT.OptionCardTypeEnum.D8E8ANP2:
                case CMXRC2VarsT.OptionCardTypeEnum.D6E8APN2:
                    outputOffset = 8;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D14A2:
                    outputOffset = 14;
                    break;
                case CMXRC2VarsT.OptionCardTypeEnum.D16E:
                    outputOffset = 0;
                    break;
            }

            //get information

            Regex sectionRegex = new Regex(@"^" + Regex.Escape(section.Name) + @"\.(?<InOut>(DI|DO)):(?<Number>\d{1,2})$", RegexOptions.ExplicitCapture | RegexOptions.Singleline);

            //clear all
            foreach (CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT entry in card.Io.NameList)
            {
                // All entries are cleared first, so channels without a section in the file come
                // out empty and not RC-visible, matching how WriteIOCard skips unnamed entries.
                entry.Name.Value = string.Empty;
                entry.Comment.Value = string.Empty;
                entry.RCVisible.Value = false;
            }

            //read
            Match[] records = Configuration.GetAllMatchingSections(sectionRegex);

            // The escaped header name in the pattern limits matches to DI or DO sections with a
            // one- or two-digit number directly below this card.
            foreach (Match record in records)
            {
                // The number is parsed with the invariant culture; the pattern guarantees it is
                // one or two digits.
                int index = int.Parse(record.Groups[@"Number"].Value, CultureInfo.InvariantCulture);
                bool isInput = record.Groups[@"InOut"].Value == @"DI";
                int realIndex = isInput ? outputOffset : 0;
                string name = QuotedStringToString(Configuration[record.Value][@"name"].Value);
                string comment = Configuration[record.Value][@"name"].Comment;

                CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT inputEntry = card.Io.NameList[realIndex + index];
                inputEntry.Name.Value = name;
                inputEntry.Comment.Value = comment;
                // Inputs are always treated as RC-visible; outputs only when their name appears in
                // the IO name list read earlier.
                inputEntry.RCVisible.Value = isInput || availableIoNames.Contains(name);
            }
        }

        /// <summary>
        /// Requires exactly eight channel sections and assigns them to config entries in the order
        /// they are returned. That order must therefore be AI:0–3 followed by AO:0–3, as written by
        /// WriteAnalogCurrentCard. Entries 0 to 3 are always RC-visible.
        /// </summary>
        protected void ReadAnalogCurrentCard(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section, List<string> availableIOs)
        {
            // The pattern is not anchored, so it matches any section name that contains the header
            // name followed by an AI or AO suffix.
            Regex sectionRegex = new Regex(Regex.Escape(section.Name) + @"\.(AI|AO):\d{1,2}", RegexOptions.ExplicitCapture);

            Match[] records = Configuration.GetAllMatchingSections(sectionRegex);

            if (records.Length != 8)
            {
                throw new ConfigFileException(FileName);
            }

            for (int index = 0; index < 8; index++)
            {
                IConfigurationSection eiSection = Configuration[records[index].Value];

                var configList = card.AnalogCurrent.ConfigList[index];
                configList.Name.Value = QuotedStringToString(eiSection[@"name"].Value);
                configList.Comment.Value = eiSection[@"name"].Comment;
                configList.RCVisible.Value = index < 4 || availableIOs.Contains(configList.Name.Value);

                CMXRC2VarsT.AnalogModeCurrentEnum currentMode;

                // Code 20 is read as 0–20 mA and 22 as 4–20 mA; any other value raises
                // ConfigFileException for the whole file.
                switch (eiSection[@"operatingMode"].Value)
                {
                    case @"20":
                        currentMode = CMXRC2VarsT.AnalogModeCurrentEnum.Entry0to20;
                        break;
                    case @"22":
                        currentMode = CMXRC2VarsT.AnalogModeCurrentEnum.Entry4to20;
                        break;
                    default:
                        throw new ConfigFileException(FileName);
                }

                configList.Mode.Value = currentMode;

                // Only the exact string "1" sets the flag; any other value clears it.
                configList.SuppressSensorError.Value = eiSection[@"ignoreSensorFault"].Value == "1";
            }
        }

        /// <summary>
        /// Same rules as ReadAnalogCurrentCard, applied to the AM280A voltage card: exactly eight
        /// sections, read in returned order, with mode code 1 read as 0–10 V and 2 as ±10 V.
        /// </summary>
        protected void ReadAnalogVoltageCard(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section, List<string> availableIOs)
        {
            Regex sectionRegex = new Regex(Regex.Escape(section.Name) + @"\.(AI|AO):\d{1,2}", RegexOptions.ExplicitCapture);

            Match[] records = Configuration.GetAllMatchingSections(sectionRegex);

            if (records.Length != 8)
            {
                throw new ConfigFileException(FileName);
            }

            for (int index = 0; index < 8; index++)
            {
                IConfigurationSection eiSection = Configuration[records[index].Value];

                var configList = card.AnalogVoltage.ConfigList[index];
                configList.Name.Value = QuotedStringToString(eiSection[@"name"].Value);
                configList.Comment.Value = eiSection[@"name"].Comment;
                configList.RCVisible.Value = index < 4 || availableIOs.Contains(configList.Name.Value);

                CMXRC2VarsT.AnalogModeVoltageEnum voltageMode;

                switch (eiSection[@"operatingMode"].Value)
                {
                    case @"1":
                        voltageMode = CMXRC2VarsT.AnalogModeVoltageEnum.Entry0to10;
                        break;
                    case @"2":
                        voltageMode = CMXRC2VarsT.AnalogModeVoltageEnum.PlusMinus10;
                        break;
                    default:
                        throw new ConfigFileException(FileName);
                }

                configList.Mode.Value = voltageMode;

                configList.SuppressSensorError.Value = eiSection[@"ignoreSensorFault"].Value == "1";
            }
        }

        /// <summary>
        /// Requires exactly four channel sections for the AO240A card. The mode is set to
        /// PlusMinus10 without reading the file, matching the fixed code 2 that
        /// WriteAnalogVoltageCardFourOutput writes.
        /// </summary>
        protected void ReadAnalogVoltageCardA4AV(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section, List<string> availableIOs)
        {
            Regex sectionRegex = new Regex(Regex.Escape(section.Name) + @"\.(AI|AO):\d{1,2}", RegexOptions.ExplicitCapture);

            Match[] records = Configuration.GetAllMatchingSections(sectionRegex);

            if (records.Length != 4)
            {
                throw new ConfigFileException(FileName);
            }

            for (int index = 0; index < 4; index++)
            {
                IConfigurationSection eiSection = Configuration[records[index].Value];

                var configList = card.AnalogVoltage.ConfigList[index];
                configList.Name.Value = QuotedStringToString(eiSection[@"name"].Value);
                configList.Comment.Value = eiSection[@"name"].Comment;
                // Visibility is kept when the entry's existing Type is 0 or its name is in the IO
                // name list; Type itself is not read from the file.
                configList.RCVisible.Value = ((int)configList.Type.Value) == 0 || availableIOs.Contains(configList.Name.Value);
                configList.Mode.Value = CMXRC2VarsT.AnalogModeVoltageEnum.PlusMinus10;
            }
        }

        /// <summary>
        /// Reads the AI240A card: exactly four sections in returned order, mode codes 1 and 2 as in
        /// the other voltage readers, and the sensor-fault flag set only by the exact value "1".
        /// </summary>
        protected void ReadAnalogVoltageCardA4EV(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section, List<string> availableIOs)
        {
            Regex sectionRegex = new Regex(Regex.Escape(section.Name) + @"\.(AI|AO):\d{1,2}", RegexOptions.ExplicitCapture);

            Match[] records = Configuration.GetAllMatchingSections(sectionRegex);

            if (records.Length != 4)
            {
                throw new ConfigFileException(FileName);
            }

            for (int index = 0; index < 4; index++)
            {
                IConfigurationSection eiSection = Configuration[records[index].Value];

                var configList = card.AnalogVoltage.ConfigList[index];
                configList.Name.Value = QuotedStringToString(eiSection[@"name"].Value);
                configList.Comment.Value = eiSection[@"name"].Comment;
                configList.RCVisible.Value = ((int)configList.Type.Value) == 0 || availableIOs.Contains(configList.Name.Value);

                CMXRC2VarsT.AnalogModeVoltageEnum voltageMode;

                switch (eiSection[@"operatingMode"].Value)
                {
                    case @"1":
                        voltageMode = CMXRC2VarsT.AnalogModeVoltageEnum.Entry0to10;
                        break;
                    case @"2":
                        voltageMode = CMXRC2VarsT.AnalogModeVoltageEnum.PlusMinus10;
                        break;
                    default:
                        throw new ConfigFileException(FileName);
                }

                configList.Mode.Value = voltageMode;

                configList.SuppressSensorError.Value = eiSection[@"ignoreSensorFault"].Value == "1";
            }
        }

        /// <summary>
        /// Restores the MM240A encoder card. A value missing from a switch's code list leaves the
        /// model value unchanged instead of failing.
        /// </summary>
        private void ReadEncoderCard(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section)
        {
            //Latch mode
            switch (section[@"latchInputType"].Value)
            {
                case "0":
                    card.Encoder.LatchInputType.Value = CMXRC2VarsT.EncoderLatchInputTypeEnum.Sink;
                    break;
                case "1":
                    card.Encoder.LatchInputType.Value = CMXRC2VarsT.EncoderLatchInputTypeEnum.Source;
                    break;
            }

            //Read all sections
            Regex sectionRegex =
                new Regex(@"^" + section.Name + @".INC:\d$", RegexOptions.ExplicitCapture | RegexOptions.Singleline);

            // Unlike ReadIOCard, the header name goes into the pattern unescaped, so its dots,
            // like the one before INC, match any character. \d allows a single-digit index.
            Match[] records = Configuration.GetAllMatchingSections(sectionRegex);

            // Encoders are filled in the order the sections are returned, not by the number in
            // their name: the n-th section fills EncoderList[n], and its latch edge is read from
            // DI:n.
            int index = 0;

            foreach (Match record in records)
            {
                IConfigurationSection eiSection = Configuration[record.Value];

                var encoder = card.Encoder.EncoderList[index];
                encoder.Name.Value = QuotedStringToString(eiSection[@"name"].Value);

                switch (eiSection[@"encoderType"].Value)
                {
                    case "0":
                        encoder.Type.Value = CMXRC2VarsT.EncoderTypeEnum.Entry24V;
                        break;
                    case "1":
                        encoder.Type.Value = CMXRC2VarsT.EncoderTypeEnum.RS422;
                        break;
                }

                switch (eiSection[@"edgeCount"].Value)
                {
                    case "1":
                        encoder.Evaluation.Value = CMXRC2VarsT.EncoderEvaluationEnum.Once;
                        break;
                    case "2":
                        encoder.Evaluation.Value = CMXRC2VarsT.EncoderEvaluationEnum.Twice;
                        break;
                    case "3":
                        encoder.Evaluation.Value = CMXRC2VarsT.EncoderEvaluationEnum.FourTimes;
                        break;
                    case "4":
                        encoder.Evaluation.Value = CMXRC2VarsT.EncoderEvaluationEnum.UnsignedCounter;
                        break;
                    case "5":
                        encoder.Evaluation.Value = CMXRC2VarsT.EncoderEvaluationEnum.SignedCounter;
                        break;
                }

                // Increments, gain and offset are parsed back into the values WriteEncoderCard
                // wrote.
                encoder.Increments.Value = StringToInt(eiSection[@"incrementsPerRev"].Value);
                encoder.Factor.Value = StringToDouble(eiSection[@"gain"].Value);
                encoder.Offset.Value = StringToDouble(eiSection[@"offset"].Value);
                encoder.SuppressSensorError.Value = eiSection[@"ignoreSensorFault"].Value == @"1";

                //Latch edge
                string latchEdgeSectionName = section.Name + @".DI:" + index; 
                IConfigurationSection latchSection = Configuration[latchEdgeSectionName];
                // The latch edge is cast directly from the stored integer, the inverse of the raw
                // enum value WriteEncoderCard writes.
                encoder.LatchEdge.Value = (CMXRC2VarsT.LatchEdgeEnum)StringToInt(latchSection[@"latchEdge"].Value);
                index++;
            }
        }

        /// <summary>
        /// Mirror of WriteTemperatureCard: E6ETP2 cards also restore the card mode and each
        /// channel's sensor type from raw integers.
        /// </summary>
        private void ReadTemperatureCard(CMXRC2VarsT.ITypeCardT card, IConfigurationSection section)
        {
            if (card.Type.Value == CMXRC2VarsT.OptionCardTypeEnum.E6ETP2)
            {
                card.Temperature.OperationMode.Value = (CMXRC2VarsT.TemperatureOperatingModeEnum)((StringToInt(section[@"mode"].Value)));    
            }

            Regex sectionRegex =
                new Regex(@"^" + section.Name + @".TI:\d$", RegexOptions.ExplicitCapture | RegexOptions.Singleline);

            // As in ReadEncoderCard, the header name is unescaped and only single-digit TI numbers
            // match.
            Match[] records = Configuration.GetAllMatchingSections(sectionRegex); 
            int index = 0;

            foreach (Match record in records)
            {
                IConfigurationSection eiSection = Configuration[record.Value];

                // The n-th returned section fills ChannelList[n], regardless of the number in its
                // name.
                var channel = card.Temperature.ChannelList[index++];
                channel.Name.Value = QuotedStringToString(eiSection[@"name"].Value);
                channel.Comment.Value = eiSection[@"name"].Comment;

                if (card.Type.Value == CMXRC2VarsT.OptionCardTypeEnum.E6ETP2)
                {
                    channel.Type.Value = (CMXRC2VarsT.TemperatureSensorTypeEnum)(StringToInt(eiSection[@"sensorType"].Value));
                }

                // As elsewhere, only the exact value "1" counts as suppressed.
                channel.SuppressSensorError.Value = eiSection[@"ignoreSensorFault"].Value == @"1";
            }
        }

        #endregion
    }
}
