namespace CodesysAccess.ComAccess
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Xml;

    using CodesysAccess.CardConfiguration;

    using Zallevia.TORNETOR.PlugInImplementation.CMXR.Database;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.Database.Interfaces;

    using InteropCodesys;

    using Microsoft.Win32;

    /// <summary>
    /// Class implements all functions of CodeSys that are needed to control CMXR CPUs
    /// </summary>
    internal class Project : IProject, IDisposable
    {
        /// <summary>
        /// Prefix of the installed target names
        /// </summary>
        private const string TargetNamePrefix = "Zallevia CMXR-C2 ";

        /// <summary>
        /// contains the target version
        /// </summary>
        private static TargetVersion targetVersion = TargetVersion.Unknown;

        /// <summary>
        /// COM object for IProject
        /// </summary>
        private IProject2 project;

        /// <summary>
        /// indicates, whether this object has already been disposed
        /// </summary>
        private bool disposed;

        /// <summary>
        /// XmlAccess object
        /// </summary>
        private readonly CachedXmlAccess xmlAccess;

        /// <summary>
        /// Holds the path to the target of the project
        /// </summary>
        private static string targetPath = string.Empty;

        /// <summary>
        /// Type definition for output/output array programing
        /// </summary>
        private enum CardDataType
        {
            /// <summary>
            /// Invalid data type
            /// </summary>
            Invalid = 0,

            /// <summary>
            /// booln data type
            /// </summary>
            Bool = 1,

            /// <summary>
            /// real data type
            /// </summary>
            Real = 2
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Project"/> class.
        /// </summary>
        /// <param name="project">The project.</param>
        public Project(IProject2 project)
        {
            this.project = project;

            this.xmlAccess = new CachedXmlAccess(project);
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="Project"/> class.
        /// </summary>
        ~Project()
        {
            this.Dispose(false);
        }

        #region IDisposable Members

        /// <summary>
        /// Release all unmanaged data
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        public virtual void Dispose(bool disposing)
        {
            // Only the disposing path releases the COM object. The finalizer only marks the object
            // as disposed, because the RCW may already be finalized by then.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // release COM reference
                    if (Marshal.IsComObject(this.project)) Marshal.FinalReleaseComObject(this.project);
                    this.project = null;
                }

                this.disposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Gets a value indicating whether the Project is valid. This does <em>not</em> determine whether the Project may be saved.
        /// </summary>
        /// <value>
        ///   <c>true</c> if valid; otherwise, <c>false</c>.
        /// </value>
        public bool Valid
        {
            get { return this.project.GetValid(); }
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public void Save()
        {
            // Changes held in the XML cache must be flushed before saving, or the save writes the
            // old content.
            this.xmlAccess.Flush();
            this.project.Save();
        }

        /// <summary>
        /// Saves the project to the specified path location.
        /// </summary>
        /// <param name="projectPath">The project path.</param>
        public void Save(string projectPath)
        {
            this.xmlAccess.Flush();
            // Sets the project path first, so the save goes to the new location.
            this.project.SetPath(projectPath);
            this.project.Save();
        }

        /// <summary>
        /// Adds the card.
        /// </summary>
        /// <param name="cardConfiguration">The card configuration.</param>
        public void AddCard(IOptionCard cardConfiguration)
        {
            this.AddCards(new[] { cardConfiguration });
        }

        /// <summary>
        /// Adds cards to the configuration
        /// </summary>
        /// <param name="cardConfigurations"></param>
        public void AddCards(IOptionCard[] cardConfigurations)
        {
            // The output mapping program is generated before the PLC configuration is written.
            // Both are built from the same card list.
            this.GenerateUpdateProgram(cardConfigurations);

            string plcContent = GetPlcConfigurationAsXml(
                cardConfigurations,
                this.xmlAccess.ReadObject("{9A9A3E9A-D363-11d5-823E-0050DA6124B7}", string.Empty));

            this.xmlAccess.WriteObject("{9A9A3E9A-D363-11d5-823E-0050DA6124B7}", string.Empty, plcContent);
        }

        /// <summary>
        /// Gets the plc configuration as XML.
        /// </summary>
        /// <param name="cardConfigurations">The card configurations.</param>
        /// <param name="plcContent">Content of the plc.</param>
        /// <returns>
        /// A string representation in XML format.
        /// </returns>
        /// <exception cref="ApplicationException"></exception>
        /// <exception cref="ApplicationException"></exception>
        public static string GetPlcConfigurationAsXml(IOptionCard[] cardConfigurations, string plcContent)
        {
            using (ICmxrDatabase database = CmxrDatabase.CreateInstance())
            {
                // The target path is stored in a static field for the address calculation. It
                // depends on the static targetVersion, which is only updated by the Target getter,
                // so reading Target first decides which GSD folder is used.
                targetPath = GetTargetPath();

                // Retrieve the stub for the current configuration
                if (plcContent == null)
                {
                    plcContent = database.CodesysPlcContent;
                }

                // Change the is the PLC XML (e.g. C2_plc.xml)
                XmlDocument plcXml = new XmlDocument();
                plcXml.LoadXml(plcContent);

                // Find the parent-node for the already configured cards
                XmlNode moduleListNode =
                    plcXml.SelectSingleNode(
                        "/configuration/module/module-list/module[@type-name='IO']/module-list");

                // Get can segment
                XmlNode canMaster =
                    plcXml.SelectSingleNode(
                        "/configuration/module/module-list/module[@type-name='FxCanMaster' or @type-name='FxCanDevice' or @type-name='FxEmptySlot']");

                // Get profibus segment
                XmlNode dpMaster =
                    plcXml.SelectSingleNode("/configuration/module/module-list/module[@type-name='DPMaster']");

                // Find the parent-node for the logical device
                XmlNode deviceConfigurationNode =
                    plcXml.SelectSingleNode("/configuration/module/module-list");

                bool noProfibusCardIsInConfig = true;

                // Stuff needed for CANs...
                int profinetCardCount = moduleListNode.ChildNodes.Count - 1;

                foreach (IOptionCard card in cardConfigurations)
                {
                    if (card.Type == CardType.F_PB_V1)
                    {
                        string ioDescription = database.GetProfibusDescription(card.CardName);
                        XmlDocument cardDocument = new XmlDocument();
                        cardDocument.LoadXml(ioDescription);

                        XmlElement cardElement = cardDocument.DocumentElement;

                        // Only one DP master node ever exists. A second Profibus card reuses it
                        // and overwrites its node id and comment.
                        if (dpMaster == null)
                        {
                            // card does not exist in configuration=> create and import node
                            deviceConfigurationNode.AppendChild(plcXml.ImportNode(cardElement, true));

                            dpMaster = deviceConfigurationNode.SelectSingleNode("./module[@type-name='DPMaster']");
                        }

                        // The DP master's node id is taken from the child count of the device
                        // list. When the master was appended just above, it is therefore its own
                        // index in that list.
                        dpMaster["common-properties"]["node-id"].InnerText =
                            (deviceConfigurationNode.ChildNodes.Count - 1).ToString(CultureInfo.InvariantCulture);

                        // Set comment
                        XmlElement comment = dpMaster["common-properties"]["comment"];
                        comment.RemoveAll();
                        comment.AppendChild(plcXml.CreateCDataSection(card.Comment));
                        noProfibusCardIsInConfig = false;
                    }
                    else if (!(card.Type == CardType.F_PB_V1))
                    {
                        IModuleDescription cardDescription = database.GetModuleDescription(card.CardName);
                        XmlDocument cardDocument = new XmlDocument();
                        cardDocument.LoadXml(cardDescription.XmlTemplate);

                        XmlNode cardNode = cardDocument.DocumentElement;

                        cardNode["common-properties"]["node-id"].InnerText = (profinetCardCount++).ToString(
                            CultureInfo.InvariantCulture);

                        XmlNode baseaddressNode =
                            cardNode["common-properties"]["parameter-list"].ChildNodes[0]["value"];
                        baseaddressNode.InnerText = "[" + card.Address.ToString("X", CultureInfo.InvariantCulture) + "]";

                        // Set comment
                        XmlElement comment = cardNode["common-properties"]["comment"];
                        comment.RemoveAll();
                        comment.AppendChild(cardDocument.CreateCDataSection(card.Comment));

                        // Update all channel names
                        XmlNodeList channelNodes = cardNode.SelectNodes("/module/module-list/channel");
                        // The template's channel count must equal the card's name list, because
                        // names, comments and RC flags are matched to the channels by index.
                        if (channelNodes.Count != card.Names.Length)
                        {
                            throw new ApplicationException("XML snippet and card configuration do not match!");
                        }

                        for (int i = 0; i < channelNodes.Count; i++)
                        {
                            XmlElement channelName = channelNodes[i]["name"];
                            channelName.RemoveAll();

                            string name = card.Names[i];
                            // Channels that the robot controller may write to get the "RC_"
                            // prefix. The generated mapping program assigns to RC_<name>, so this
                            // prefix must stay in step with GenerateUpdateProgram.
                            if (card.RcAccessible[i])
                            {
                                name = "RC_" + name;
                            }

                            channelName.AppendChild(cardDocument.CreateCDataSection(name));

                            XmlElement channelComment = channelNodes[i]["comment"];
                            channelComment.RemoveAll();
                            channelComment.AppendChild(cardDocument.CreateCDataSection(card.Comments[i]));
                        }

                        // Only the first matching error channel is renamed; it is named after the
                        // card comment plus "_err".
                        XmlNode moduleNode =
                            cardNode.SelectSingleNode("/module/module-list/module/module-list/channel/name");
                        moduleNode.RemoveAll();
                        moduleNode.AppendChild(cardDocument.CreateCDataSection(card.Comment + "_err"));

                        // Update diagnoseaddresses
                        XmlNodeList diagChannelNodes =
                            cardNode.SelectNodes(
                                "/module/module-list/module/module-list/module/module-list/channel");
                        if (diagChannelNodes.Count != card.StatusNames.Length)
                        {
                            throw new ApplicationException("XML snippet and card configuration do not match!");
                        }

                        for (int i = 0; i < diagChannelNodes.Count; i++)
                        {
                            XmlElement channelName = diagChannelNodes[i]["name"];
                            channelName.RemoveAll();
                            channelName.AppendChild(cardDocument.CreateCDataSection(card.StatusNames[i]));
                        }

                        // Append the new card in the parent node
                        moduleListNode.AppendChild(plcXml.ImportNode(cardNode, true));
                    }
                }

                // Remove empty Profibus master node if no card is left in the configuration
                if (dpMaster != null && noProfibusCardIsInConfig && deviceConfigurationNode != null)
                {
                    deviceConfigurationNode.RemoveChild(dpMaster);
                    dpMaster = null;
                }

                CalculateAddresses(moduleListNode, canMaster, dpMaster);

                return plcXml.InnerXml;
            }
        }

        /// <summary>
        /// Gets the configuration hash.
        /// </summary>
        /// <returns>A hash value</returns>
        public string GetConfigurationHash()
        {
            // A separate cache is used here, so changes not yet flushed from this.xmlAccess may be
            // missing from the hash.
            CachedXmlAccess xmlAccess = new CachedXmlAccess(this.project);

            string plcContent = xmlAccess.ReadObject("{9A9A3E9A-D363-11d5-823E-0050DA6124B7}", string.Empty);

            return ProjectHashHelper.CalculateHash(plcContent);
        }

        /// <summary>
        /// Generates the update program.
        /// </summary>
        /// <param name="cardConfigurations">The card configurations.</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        private void GenerateUpdateProgram(IOptionCard[] cardConfigurations)
        {
            string updateOutputPrg, updateOutputVar;
            using (ICmxrDatabase database = CmxrDatabase.CreateInstance())
            {
                updateOutputPrg = database.UpdateOutputsProgram;
                updateOutputVar = database.UpdateOutputsVariables;
            }

            // New mapping calls go directly after the first "RcIfIosMapped := TRUE;". If the
            // template lacks that text, IndexOf returns -1 and the insert index becomes the marker
            // length minus one, which is not where the calls belong.
            int updatePrgInsertIndex = updateOutputPrg.IndexOf("RcIfIosMapped := TRUE;") + "RcIfIosMapped := TRUE;".Length;
            Dictionary<String, CardDataType> cardData = new Dictionary<string, CardDataType>();

            // Get all relevant data
            foreach (IOptionCard card in cardConfigurations)
            {
                // Card types that stay Invalid may still add channels to cardData. The second
                // switch below throws ArgumentOutOfRangeException for any such channel that is
                // marked RC-accessible.
                CardDataType currCardType = CardDataType.Invalid;
                switch (card.Type)
                {
                    case CardType.A_4E_V:
                    case CardType.A_4E4A_V:
                    case CardType.A_4E4A_A:
                    case CardType.A_4A_V:
                        currCardType = CardDataType.Real;
                        break;

                    case CardType.D_16E:
                    case CardType.D_8E8A_NP_2:
                    case CardType.D_6E8A_PN_2:
                    case CardType.D_14A_2:
                        currCardType = CardDataType.Bool;
                        break;

                    case CardType.C_2G2:
                    case CardType.S_2S1:
                    case CardType.C_2G1:
                    case CardType.E_4E_T_P1:
                    case CardType.E_6E_T_P2:
                    case CardType.F_PB_S_V1_12:
                    case CardType.F_PB_S_V1_32:
                    case CardType.F_PB_S_V1_64:
                    case CardType.F_PB_V1:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                for (int i = 0; i < card.RcAccessible.Length; ++i)
                {
                    if (card.RcAccessible[i])
                    {
                        // Dictionary.Add throws on duplicate keys, so two RC-accessible channels
                        // with the same name, even on different cards, stop the generation.
                        cardData.Add(card.Names[i], currCardType);
                    }
                }
            }

            // String builder for the program
            StringBuilder progSb = new StringBuilder(Environment.NewLine);
            StringBuilder mapSb = new StringBuilder(Environment.NewLine);

            // String builder for the variables
            StringBuilder varSb = new StringBuilder();

            foreach (KeyValuePair<String, CardDataType> data in cardData)
            {
                string function = string.Empty;
                string dt = string.Empty;
                switch (data.Value)
                {
                    case CardDataType.Bool:
                        function = "RcMapOutputBool";
                        dt = "BOOL";
                        break;

                    case CardDataType.Real:
                        function = "RcMapOutputReal";
                        dt = "REAL";
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Program
                progSb.AppendLine();
                // Each RC-accessible output is ANDed into RcIfIosMapped. Example: a BOOL channel
                // Lamp gives "RcIfIosMapped := RcIfIosMapped AND RcMapOutputBool('Lamp',
                // ADR(rcpOutput_Lamp));".
                progSb.AppendFormat("\tRcIfIosMapped := RcIfIosMapped AND {0}('{1}', ADR(rcpOutput_{1}));", function, data.Key);
                mapSb.AppendLine();
                // Copies the value through the pointer into the RC_ prefixed channel variable
                // created in the PLC configuration.
                mapSb.AppendFormat("RC_{0} := rcpOutput_{0}^;", data.Key);

                // Variables
                varSb.AppendLine();
                varSb.AppendFormat("\trcpOutput_{0} : POINTER TO {1};", data.Key, dt);
            }

            // Insert all relevant strings
            updateOutputPrg = updateOutputPrg.Insert(updatePrgInsertIndex, progSb.ToString());
            // The assignments go after the first "END_IF;" in the program text, which is searched
            // only after the calls have been inserted.
            updateOutputPrg = updateOutputPrg.Insert(updateOutputPrg.IndexOf("END_IF;") + "END_IF;".Length, mapSb.ToString());
            // The pointer declarations go directly after the opening VAR_GLOBAL of the CDATA
            // block.
            updateOutputVar = updateOutputVar.Insert(updateOutputVar.IndexOf("<![CDATA[VAR_GLOBAL") + "<![CDATA[VAR_GLOBAL".Length, varSb.ToString());

            // Add the Update program to the project (if not already done)
            bool exists = false;

            // Guid for folder RC_OUTPUT_UPDATE
            const string FolderGuid = "{9A9A3E90-D363-11d5-823E-0050DA6124B7}";

            // The program and variable objects are only created if they are missing. Their
            // contents are overwritten every time, so the generated text always comes from the
            // database template plus the current card list.
            int objectCount = this.project.GetObjectCount(FolderGuid);
            for (int i = 0; i < objectCount; ++i)
            {
                if (this.project.GetObject(FolderGuid, i) == "RC_OUTPUT_UPDATE")
                {
                    exists = true;
                    break;
                }
            }

            if (!exists)
            {
                this.project.CreateObject("RC_OUTPUT_UPDATE", FolderGuid);
            }

            // Add the Update variable declarations to the project (if not already done)
            bool varsExist = false;

            // Guid for folder RC_OUTPUT_VARIABLES
            const string VarFolderGuid = "{9A9A3E92-D363-11d5-823E-0050DA6124B7}";

            int varObjectCount = this.project.GetObjectCount(VarFolderGuid);
            for (int i = 0; i < varObjectCount; ++i)
            {
                if (this.project.GetObject(VarFolderGuid, i) == "RC_OUTPUT_VARIABLES")
                {
                    varsExist = true;
                    break;
                }
            }

            if (!varsExist)
            {
                this.project.CreateObject("RC_OUTPUT_VARIABLES", VarFolderGuid);
            }

            // Write the content to CODESYS
            this.xmlAccess.WriteObject(FolderGuid, "RC_OUTPUT_UPDATE", updateOutputPrg);
            this.xmlAccess.WriteObject(VarFolderGuid, "RC_OUTPUT_VARIABLES", updateOutputVar);
        }

        /// <summary>
        /// Remove all cards
        /// </summary>
        public void RemoveAllCards()
        {
            string plcContent = this.xmlAccess.ReadObject("{9A9A3E9A-D363-11d5-823E-0050DA6124B7}", string.Empty);

            XmlDocument plcXml = new XmlDocument();
            plcXml.LoadXml(plcContent);

            XmlNodeList mergePointNodes =
                plcXml.SelectNodes("/configuration/module/module-list/module[@type-name='IO']/module-list/module");
            // The nodes are copied into a list first, so removing nodes while looping over it
            // does not skip any card.
            foreach (XmlElement mergePointNode in mergePointNodes.Cast<XmlElement>().ToList())
            {
                mergePointNode.ParentNode.RemoveChild(mergePointNode);
            }

            // Write the content to CODESYS
            this.xmlAccess.WriteObject("{9A9A3E9A-D363-11d5-823E-0050DA6124B7}", string.Empty, plcXml.InnerXml);
        }

        /// <summary>
        /// Get all cards that are configured.
        /// </summary>
        public ReadOnlyCollection<IOptionCard> Cards
        {
            get
            {
                var cards = new List<IOptionCard>(16);

                // Read the PLC configuration file
                string plcContent = this.xmlAccess.ReadObject("{9A9A3E9A-D363-11d5-823E-0050DA6124B7}", string.Empty);
                XmlDocument plcXml = new XmlDocument();
                plcXml.LoadXml(plcContent);

                // Find all module nodes
                XmlNodeList parentNodes =
                    plcXml.SelectNodes(
                        "/configuration/module/module-list/module[@type-name='IO']/module-list/module");

                foreach (XmlElement parentNode in parentNodes)
                {
                    IOptionCard card = null;
                    // Unknown module type names are skipped, so such cards are not in the returned
                    // list.
                    switch (parentNode.Attributes["type-name"].Value)
                    {
                        case "AI240a":
                            card = new AI240a();
                            break;
                        case "AM280a":
                            card = new AM280a();
                            break;
                        case "AM280b":
                            card = new AM280b();
                            break;
                        case "AO240a":
                            card = new AO240a();
                            break;
                        case "DI260a":
                            card = new DI260a();
                            break;
                        case "DM272a":
                            card = new DM272a();
                            break;
                        case "DM276a":
                            card = new DM276a();
                            break;
                        case "DO272a":
                            card = new DO272a();
                            break;
                        case "MM240a":
                            card = new MM240a();
                            break;
                        case "SM210a":
                            card = new SM210a();
                            break;
                        case "SM250a":
                            card = new SM250a();
                            break;
                        case "TM225a":
                            card = new TM225a();
                            break;
                        case "TM240a":
                            card = new TM240a();
                            break;
                    }

                    if (card != null)
                    {
                        // Get all channel names
                        card.Comment = parentNode["common-properties"]["comment"].InnerText;
                        XmlNodeList channelParents = parentNode.SelectNodes("./module-list/channel");
                        // Channel names and comments are copied by index into the card object's
                        // arrays, so the template and the card class must have the same channel
                        // count.
                        if (channelParents.Count != card.Names.Length)
                        {
                            throw new ApplicationException("Card template and mapping class does not match!");
                        }

                        for (int i = 0; i < channelParents.Count; ++i)
                        {
                            card.Names[i] = channelParents[i]["name"].InnerText;
                            card.Comments[i] = channelParents[i]["comment"].InnerText;
                        }

                        cards.Add(card);
                    }
                }

                return cards.AsReadOnly();
            }
        }

        /// <summary>
        /// Gets or sets the ip address.
        /// </summary>
        /// <value>
        /// The ip address.
        /// </value>
        public string IpAddress
        {
            get
            {
                string workspace = this.xmlAccess.ReadObject("{9A9A3E9B-D363-11d5-823E-0050DA6124B7}", string.Empty);

                XmlDocument communication = new XmlDocument();
                communication.LoadXml(workspace);

                XmlNode ipNode = communication.SelectSingleNode("/workspace/communication/device/parameter-list/parameter[@id='1001']");

                return ipNode == null ? null : ipNode.InnerText;
            }

            set
            {
                string workspace = this.xmlAccess.ReadObject("{9A9A3E9B-D363-11d5-823E-0050DA6124B7}", string.Empty);

                XmlDocument communication = new XmlDocument();
                communication.LoadXml(workspace);

                XmlNode deviceNode =
                    communication.SelectSingleNode(
                        "/workspace/communication/device[@guid = '{557DE2F1-B3D3-11D2-81D9-006008E7DE53}']");

                // If the standard device entry already exists it is renamed to "TORNETOR generated".
                // Otherwise the first device node is replaced with the default entry from the
                // database.
                if (deviceNode != null)
                {
                    deviceNode["instance-name"].RemoveAll();
                    deviceNode["instance-name"].AppendChild(communication.CreateCDataSection("TORNETOR generated"));
                }
                else
                {
                    using (ICmxrDatabase db = CmxrDatabase.CreateInstance())
                    {
                        deviceNode = communication.SelectSingleNode("/workspace/communication/device");
                        XmlDocument defaultDeviceDoc = new XmlDocument();
                        defaultDeviceDoc.LoadXml(db.CommunicationDefaultEntry);
                        XmlNode newDeviceNode = communication.ImportNode(defaultDeviceDoc.DocumentElement, true);
                        deviceNode.ParentNode.ReplaceChild(newDeviceNode, deviceNode);
                        deviceNode = newDeviceNode;
                    }
                }

                // Set ip address (user may not change this for standard devices)
                XmlNode ipAddressNode = deviceNode.SelectSingleNode("parameter-list/parameter[@id='1001']");
                ipAddressNode.InnerText = value;

                // remove any other CMXR-C2 ethernet ip devices from user-device list
                XmlNode userDeviceTableNode = communication.SelectSingleNode("/workspace/communication/user-device-table");
                const string Prefix = "device[@guid = '{557DE2F1-B3D3-11D2-81D9-006008E7DE53}' and instance-name = 'TORNETOR generated']";

                var userDeviceList = userDeviceTableNode.SelectNodes(Prefix);

                if (userDeviceList != null)
                {
                    foreach (XmlNode userDevice in userDeviceList.Cast<XmlNode>().ToList())
                    {
                        userDevice.ParentNode.RemoveChild(userDevice);   
                    }
                }

                this.xmlAccess.WriteObject("{9A9A3E9B-D363-11d5-823E-0050DA6124B7}", string.Empty, communication.InnerXml);
            }
        }

        /// <summary>
        /// Gets the compiler version.
        /// </summary>
        /// <value>
        /// The compiler version.
        /// </value>
        public string CompilerVersion
        {
            get
            {
                string workspace = this.xmlAccess.ReadObject("{9A9A3E9B-D363-11d5-823E-0050DA6124B7}", string.Empty);

                XmlDocument workspaceDoc = new XmlDocument();
                workspaceDoc.LoadXml(workspace);

                XmlNode compilerNode = workspaceDoc.SelectSingleNode("/workspace/compilerversion");

                return compilerNode.Attributes["compiler-current"].Value;
            }
        }

        /// <summary>
        /// Gets the modify time.
        /// </summary>
        /// <value>
        /// The modify time.
        /// </value>
        public string ModifyTime
        {
            get
            {
                string workspace = this.xmlAccess.ReadObject("{9A9A3E9B-D363-11d5-823E-0050DA6124B7}", string.Empty);

                XmlDocument workspaceDoc = new XmlDocument();
                workspaceDoc.LoadXml(workspace);

                XmlNode compilerNode = workspaceDoc.SelectSingleNode("/workspace/info/change-date");

                // change-date is read as seconds since 1970-01-01 and turned into text with the
                // current culture.
                DateTime timestamp = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(long.Parse(compilerNode.InnerText));

                return timestamp.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the target version.
        /// </summary>
        /// <value>
        /// The target version.
        /// </value>
        public TargetVersion Target
        {
            get
            {
                // The static targetVersion is reset on each read, and GetTargetPath reads it
                // further down. A version with no matching installed target is therefore reported
                // as Unknown.
                targetVersion = TargetVersion.Unknown;
                string targetconfig = this.xmlAccess.ReadObject("{9A9A3E96-D363-11d5-823E-0050DA6124B7}", string.Empty);

                XmlDocument targetconfigDoc = new XmlDocument();
                targetconfigDoc.LoadXml(targetconfig);

                XmlNode configNode = targetconfigDoc.SelectSingleNode("/target-settings/configuration-id");
                if (configNode != null)
                {
                    int tversion = int.Parse(configNode.InnerText, CultureInfo.InvariantCulture);
                    // Only ids defined in TargetVersion are accepted. Any other id leaves the
                    // result Unknown.
                    if (Enum.IsDefined(typeof(TargetVersion), tversion))
                    {
                        targetVersion = (TargetVersion)Enum.ToObject(typeof(TargetVersion), tversion);
                    }

                    if (string.IsNullOrEmpty(GetTargetPath()))
                    {
                        targetVersion = TargetVersion.Unknown;
                    }
                }

                return targetVersion;
            }

            set
            {
                if (value == TargetVersion.Unknown)
                {
                    throw new ArgumentException("You may not set the target to an unknown version!");
                }

                string targetconfig = this.xmlAccess.ReadObject("{9A9A3E96-D363-11d5-823E-0050DA6124B7}", string.Empty);

                XmlDocument targetconfigDoc = new XmlDocument();
                targetconfigDoc.LoadXml(targetconfig);

                XmlNode configNode = targetconfigDoc.SelectSingleNode("/target-settings/configuration-id");
                // If the project has no configuration-id node, the value is not stored, but the
                // document is still written back unchanged.
                if (configNode != null)
                {
                    configNode.InnerText = ((int)value).ToString(CultureInfo.InvariantCulture);
                }

                this.xmlAccess.WriteObject("{9A9A3E96-D363-11d5-823E-0050DA6124B7}", string.Empty, targetconfigDoc.InnerXml);
            }
        }

        /// <summary>
        /// Compiles this instance.
        /// </summary>
        /// <returns>
        /// <c>true</c> in case of success; <c>false</c> otherwise.
        /// </returns>
        public bool Compile()
        {
            // Returns whether the project is valid after the build.
            this.project.Build();

            return this.project.GetValid();
        }

        /// <summary>
        /// Calculates the addresses.
        /// </summary>
        /// <param name="modulesNode">The modules node.</param>
        /// <param name="canNode">The can node.</param>
        /// <param name="dpMasterNode">The dp master node.</param>
        private static void CalculateAddresses(XmlNode modulesNode, XmlNode canNode, XmlNode dpMasterNode)
        {
            // Input bytes 0 to 3 are kept free, so the first card's inputs start at %IB4. Outputs
            // and diagnosis start at byte 0.
            int majorInput = 4;
            int majorOutput = 0;
            int majorDiagnosis = 0;

            XmlNodeList modules = modulesNode.SelectNodes("./module");
            // The order of the segments matters: local cards first, then the CAN segment, then the
            // Profibus master. Each segment starts where the one before ended, so changing the
            // order shifts every address after it.
            CalculateAll(ref majorInput, ref majorOutput, ref majorDiagnosis, modules);

            if (canNode != null)
            {
                // The CAN node takes the current counters as its own start addresses before its
                // sub-modules are placed.
                canNode["common-properties"]["input-iec-address"].InnerText = string.Format("%IB{0}", majorInput);
                canNode["common-properties"]["output-iec-address"].InnerText = string.Format("%QB{0}", majorOutput);
                canNode["common-properties"]["diagnosis-iec-address"].InnerText = string.Format("%MB{0}", majorDiagnosis);

                XmlNodeList canSubmodules = canNode.SelectNodes("./module-list/module");
                CalculateAll(ref majorInput, ref majorOutput, ref majorDiagnosis, canSubmodules);
            }

            if (dpMasterNode != null)
            {
                dpMasterNode["common-properties"]["input-iec-address"].InnerText = string.Format("%IB{0}", majorInput);
                dpMasterNode["common-properties"]["output-iec-address"].InnerText = string.Format("%QB{0}", majorOutput);
                dpMasterNode["common-properties"]["diagnosis-iec-address"].InnerText = string.Format("%MB{0}", majorDiagnosis);

                XmlNodeList dpSubmodules = dpMasterNode.SelectNodes("./module-list/module");
                CalculateAll(ref majorInput, ref majorOutput, ref majorDiagnosis, dpSubmodules);
            }
        }

        /// <summary>
        /// Calculaltes all settings for modules.
        /// </summary>
        /// <param name="majorInput">The major input.</param>
        /// <param name="majorOutput">The major output.</param>
        /// <param name="majorDiagnosis">The major diagnosis.</param>
        /// <param name="modules">The modules.</param>
        private static void CalculateAll(ref int majorInput, ref int majorOutput, ref int majorDiagnosis, XmlNodeList modules)
        {
            foreach (XmlNode xmlModule in modules)
            {
                CalculateModuleAddesses(ref majorInput, ref majorOutput, ref majorDiagnosis, 0, xmlModule);

                // compatibility code for target version < 11
                XmlNode gsdFilenameNode = xmlModule.SelectSingleNode("./specific-properties/gsd-filename");
                // Modules without a GSD file name get a fixed block of 4 diagnosis bytes. GSD
                // modules have already had their space added in CalculateModuleAddesses.
                if (gsdFilenameNode == null)
                {
                    majorDiagnosis += 4;
                }

                // After each top-level module the input and output counters are rounded up to a
                // multiple of 4. Example: input byte 6 becomes 8. Byte 0 counts as aligned.
                while (majorInput != 0 && majorInput % 4 != 0)
                {
                    majorInput++;
                }

                while (majorOutput != 0 && majorOutput % 4 != 0)
                {
                    majorOutput++;
                }
            }
        }

        /// <summary>
        /// Returns the max diag length of an gsd.
        /// </summary>
        /// <param name="gsdPath"></param>
        /// <returns></returns>
        private static int getMaxDiagLength(string gsdPath)
        {
            int maxDiag = 0;
            using (StreamReader reader = new StreamReader(gsdPath, Encoding.Default))
            {
                while (!reader.EndOfStream)
                {
                    string readString = reader.ReadLine();
                    // Spaces are removed before matching, so "Max_Diag_Data_Len = 0x20" matches
                    // too. Values with a "0x" prefix are read as hex, and anything after a ';' is
                    // ignored.
                    readString = readString.Replace(" ", "");

                    if (readString.StartsWith("Max_Diag_Data_Len="))
                    {
                        string diag = readString.Replace("Max_Diag_Data_Len=", "");
                        int index = diag.IndexOf(';');
                        if (index >= 0) diag = diag.Substring(0, index);

                        if (diag.StartsWith("0x"))
                        {
                            maxDiag = int.Parse(diag.Substring(2), System.Globalization.NumberStyles.HexNumber);
                        }
                        else
                        {
                            maxDiag = int.Parse(diag);
                        }
                        break;
                    }
                }
            }

            // Returns 0 if the file has no Max_Diag_Data_Len entry.
            return maxDiag;
        }

        /// <summary>
        /// Searches the registry for the installed target
        /// </summary>
        /// <returns>The path to the target</returns>
        private static string GetTargetPath()
        {
            RegistryKey targets = Registry.LocalMachine.OpenSubKey("SOFTWARE\\AutomationAlliance\\Targets");
            if (targets == null)
            {
                targets = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\AutomationAlliance\\Targets");
            }

            if (targets == null)
            {
                return null;
            }

            string[] subKeyNames = targets.GetSubKeyNames();
            string targetLocation = string.Empty;

            // important: this name has to match to the target version
            string name = GetTargetNameFromTargetVersion();

            // for every subkey of (HKEY_LOCAL_MACHINE\SOFTWARE\AutomationAlliance\Targets) with valid name, match id and name to find the right key
            foreach (String subKeyName in subKeyNames)
            {
                // Each sub-key is opened again by its full path, built from the parent key's name
                // without the hive prefix.
                using (RegistryKey subkey = Registry.LocalMachine.OpenSubKey(targets.ToString().Replace("HKEY_LOCAL_MACHINE\\", string.Empty) + "\\" + subKeyName))
                {
                    int id = (int)subkey.GetValue("Id");
                    string nm = (string)subkey.GetValue("Name");

                    // A target matches only when both its Id and its display name agree with the
                    // current target version.
                    if (id == (int)targetVersion && nm.Equals(name))
                    {
                        // The location points to the target file. Removing the file name leaves the
                        // target folder.
                        targetLocation = ((string)subkey.GetValue("Location")).Replace("\\CMXR-C2.trg", string.Empty);
                        break;
                    }
                }
            }

            targets.Close();
            return targetLocation;
        }

        /// <summary>
        /// Gets the targetname from target version
        /// </summary>
        /// <returns>The name matching to the target version</returns>
        private static string GetTargetNameFromTargetVersion()
        {
            // The enum name is turned into the installed target name: the first character is
            // dropped and a dot is put after the next two. For a member written as one letter
            // followed by four digits "1234", the result is "Zallevia CMXR-C2 12.34".
            string name = targetVersion.ToString("g");

            if (targetVersion == TargetVersion.Unknown)
            {
                return name;
            }

            // ignore the first character (we only have CMXR)
            name = name.Substring(1);
            name = name.Insert(2, ".");
            name = TargetNamePrefix + name;
            return name;
        }

        /// <summary>
        /// Calculates the module addesses.
        /// </summary>
        /// <param name="majorInput">The major input.</param>
        /// <param name="majorOutput">The major output.</param>
        /// <param name="majorDiagnosis">The major diagnosis.</param>
        /// <param name="tmpMajorOutput">The temporary major output.</param>
        /// <param name="module">The module.</param>
        /// <exception cref="ApplicationException"></exception>
        private static void CalculateModuleAddesses(
            ref int majorInput,
            ref int majorOutput,
            ref int majorDiagnosis,
            int tmpMajorOutput,
            XmlNode module)
        {
            int minorInput = 0;
            int minorOutput = 0;

            XmlElement commonProperties = module["common-properties"];


            if (commonProperties["input-iec-address"].InnerText.Substring(0, 3) == "%IB")
            {
                // Set the addresses
                commonProperties["input-iec-address"].InnerText = string.Format("%IB{0}", majorInput);
                commonProperties["output-iec-address"].InnerText = string.Format("%QB{0}", majorOutput);
                commonProperties["diagnosis-iec-address"].InnerText = string.Format("%MB{0}", majorDiagnosis);
            }
            else if (commonProperties["input-iec-address"].InnerText.Substring(0, 3) == "%QB")
            {
                // For sub-modules that follow a "channel-i" sibling, tmpMajorOutput holds the
                // output byte fixed at that point, so the input-iec-address of a module placed in
                // output space stays at that byte and does not follow the running output counter.
                if (tmpMajorOutput == 0)
                {
                    commonProperties["input-iec-address"].InnerText = string.Format("%QB{0}", majorOutput);
                }
                else
                {
                    commonProperties["input-iec-address"].InnerText = string.Format("%QB{0}", tmpMajorOutput);
                }

                // For modules whose input address lies in output space the other two fields are
                // written the other way round: output-iec-address gets the input byte and the
                // diagnosis address is set to %MB0.
                commonProperties["output-iec-address"].InnerText = string.Format("%IB{0}", majorInput);
                commonProperties["diagnosis-iec-address"].InnerText = string.Format("%MB{0}", 0);
            }

            // The GSD file name is read relative to the io folder of the installed target.
            XmlNode gsdpath = module.SelectSingleNode("./specific-properties/gsd-filename");

            // The GSD file is only read when a target has been found in the registry. If the file
            // is missing or cannot be read, the module gets no diagnosis space from it and the
            // calculation goes on.
            if(gsdpath != null && !string.IsNullOrEmpty(targetPath))
            {
                try
                {
                    string path = targetPath + "\\io\\" + gsdpath.InnerText;
                    FileInfo fi = new FileInfo(path);
                    if (fi.Exists)
                    {
                        // The diagnosis area of a GSD module holds the device's Max_Diag_Data_Len
                        // plus a 4-byte header, rounded up to a multiple of 4. Example: a length
                        // of 13 gives 13 + 4 = 17, rounded to 20.
                        majorDiagnosis += getMaxDiagLength(path) + 4;

                        while (majorDiagnosis != 0 && majorDiagnosis % 4 != 0)
                        {
                            majorDiagnosis++;
                        }
                    }

                }
                catch
                {
                  System.Diagnostics.Debug.Print("Error: Calculating diag of gsd file failed!");
                }
            }

            // Get all channel nodes of this module
            XmlNodeList channelNodes = module.SelectNodes("./module-list/channel");

            int addedMajorInput;
            int addedMajorOutput;
            CalculateChannelAddresses(ref majorInput, ref majorOutput, ref minorInput, ref minorOutput, out addedMajorInput, out addedMajorOutput, channelNodes);

            // A partly used bit byte still takes up the whole byte, so the next module starts on a
            // fresh byte. Example: 3 input bits at %IX4.0..4.2 move majorInput on to 5.
            if (minorInput != 0)
            {
                majorInput++;
            }

            if (minorOutput != 0)
            {
                majorOutput++;
            }

            // Get all submodules of this module
            XmlNodeList submodules = module.SelectNodes("./module-list/module");
            int i = 0;
            foreach (XmlNode submodule in submodules)
            {
                string subType = string.Empty;
                try
                {
                    // When a sub-module has no "type" attribute, subType stays empty and the
                    // module is treated as a plain sub-module.
                    subType = submodule.Attributes["type"].Value;
                }
                catch 
                {
                    System.Diagnostics.Debug.Print("Error: no attribute type for node " + submodule);
                }

                // A "channel-i" sub-module keeps the current output byte for the sub-modules after
                // it and takes 4 bytes of diagnosis space of its own.
                if (subType.Contains("channel-i"))
                {
                    tmpMajorOutput = majorOutput;
                    majorDiagnosis += 4;
                }

                CalculateModuleAddesses(ref majorInput, ref majorOutput, ref majorDiagnosis, tmpMajorOutput, submodule);

                // Every sub-module but the last one, and every "dp-module", takes a further 4
                // diagnosis bytes after its own addresses have been set.
                if (submodules.Count > 1 && ++i < submodules.Count
                    || subType == "dp-module")
                {
                    majorDiagnosis += 4;
                }

                // Each Profibus slave module starts its input and output area on a 4-byte
                // boundary.
                if (subType == "dp-module")
                {
                    while (majorInput != 0 && majorInput % 4 != 0)
                    {
                        majorInput++;
                    }

                    while (majorOutput != 0 && majorOutput % 4 != 0)
                    {
                        majorOutput++;
                    }
                }
            }
        }

        /// <summary>
        /// Calculates the channel addresses.
        /// </summary>
        /// <param name="majorInput">The major input.</param>
        /// <param name="majorOutput">The major output.</param>
        /// <param name="minorInput">The minor input.</param>
        /// <param name="minorOutput">The minor output.</param>
        /// <param name="addedMajorInput">The added major input.</param>
        /// <param name="addedMajorOutput">The added major output.</param>
        /// <param name="channels">The channels.</param>
        /// <exception cref="ApplicationException"></exception>
        private static void CalculateChannelAddresses(
            ref int majorInput,
            ref int majorOutput,
            ref int minorInput,
            ref int minorOutput,
            out int addedMajorInput,
            out int addedMajorOutput,
            XmlNodeList channels)
        {
            int majorInputOld = majorInput;
            int majorOutputOld = majorOutput;

            foreach (XmlNode channel in channels)
            {
                // A byte holds bits 0 to 7, so once the bit counter passes 7 the address moves on
                // to the next byte. This check runs before the channel is placed, so the eighth
                // bit still lands at x.7.
                if (minorInput > 7)
                {
                    majorInput++;
                    minorInput = 0;
                }

                if (minorOutput > 7)
                {
                    majorOutput++;
                    minorOutput = 0;
                }

                // The first three characters of the channel's existing address pick its width, so
                // the template must already hold a prefix such as %IX or %QW; any other prefix
                // stops the whole calculation with an exception, and a text shorter than three
                // characters throws from Substring.
                switch (channel["iec-address"].InnerText.Substring(0, 3))
                {
                    case "%IX":
                        // Set the new address
                        channel["iec-address"].InnerText = string.Format("%IX{0}.{1}", majorInput, minorInput);

                        int localMajorInput;
                        int localMajorOutput;
                        CalculateBitChannels(ref majorInput, ref majorOutput, ref minorInput, ref minorOutput, out localMajorOutput, out localMajorInput, channel);

                        minorInput++;
                        break;

                    case "%IB":
                        // Set the new address
                        channel["iec-address"].InnerText = string.Format("%IB{0}", majorInput);

                        XmlNodeList bitChannels = channel.SelectNodes("./bit-channel-list/bit-channel");
                        if (bitChannels != null && bitChannels.Count > 0)
                        {
                            CalculateChannelAddresses(ref majorInput, ref majorOutput, ref minorInput, ref minorOutput, out localMajorOutput, out localMajorInput, bitChannels);
                        }

                        majorInput++;
                        minorInput = 0;
                        break;

                    case "%ID":
                        // Double word addresses are aligned to multiples of 4 bytes. Example:
                        // input byte 5 is moved up to 8 before %ID8 is written. Byte 0 already
                        // counts as aligned.
                        while (majorInput != 0 && majorInput % 4 != 0)
                        {
                            majorInput++;
                        }

                        // Set the new address
                        channel["iec-address"].InnerText = string.Format("%ID{0}", majorInput);

                        // Update address if bit-channels are available
                        CalculateBitChannels(ref majorInput, ref majorOutput, ref minorInput, ref minorOutput, out localMajorOutput, out localMajorInput, channel);

                        // Don't waste space, calculate the right address
                        majorInput = majorInput + 4 - localMajorOutput;
                        minorInput = 0;
                        break;

                    case "%QX":
                        // Set the new address
                        channel["iec-address"].InnerText = string.Format("%QX{0}.{1}", majorOutput, minorOutput);

                        // Update addresses if bit-channels are available
                        CalculateBitChannels(ref majorInput, ref majorOutput, ref minorInput, ref minorOutput, out localMajorOutput, out localMajorInput, channel);

                        minorOutput++;
                        break;

                    case "%QB":
                        // Set the new address
                        channel["iec-address"].InnerText = string.Format("%QB{0}", majorOutput);

                        // Update addresses if bit-channels are available
                        CalculateBitChannels(ref majorInput, ref majorOutput, ref minorInput, ref minorOutput, out localMajorOutput, out localMajorInput, channel);

                        majorOutput++;
                        minorOutput = 0;
                        break;

                    case "%QW":
                        // Word addresses are aligned to even bytes. A %QW or %IW takes two bytes,
                        // its bit channels included.
                        while (majorOutput != 0 && majorOutput % 2 != 0)
                        {
                            majorOutput++;
                        }

                        // Set the new address
                        channel["iec-address"].InnerText = string.Format("%QW{0}", majorOutput);

                        // Update addresses if bit-channels are available
                        CalculateBitChannels(ref majorInput, ref majorOutput, ref minorInput, ref minorOutput, out localMajorOutput, out localMajorInput, channel);

                        // A word channel moves on by two bytes, less what its bit channels added.
                        majorOutput = majorOutput + 2 - localMajorInput;
                        minorOutput = 0;
                        break;

                    case "%IW":
                        while (majorInput != 0 && majorInput % 2 != 0)
                        {
                            majorInput++;
                        }

                        // Set the new address
                        channel["iec-address"].InnerText = string.Format("%IW{0}", majorInput);

                        // Update addresses if bit-channels are available
                        CalculateBitChannels(ref majorInput, ref majorOutput, ref minorInput, ref minorOutput, out localMajorOutput, out localMajorInput, channel);

                        majorInput = majorInput + 2 - localMajorOutput;
                        minorInput = 0;
                        break;

                    case "%QD":
                        while (majorOutput != 0 && majorOutput % 4 != 0)
                        {
                            majorOutput++;
                        }

                        // Set the new address
                        channel["iec-address"].InnerText = string.Format("%QD{0}", majorOutput);

                        // Update addresses if bit-channels are available
                        CalculateBitChannels(ref majorInput, ref majorOutput, ref minorInput, ref minorOutput, out localMajorOutput, out localMajorInput, channel);

                        // Don't waste space, calculate the right address
                        majorOutput = majorOutput + 4 - localMajorInput;
                        minorOutput = 0;
                        break;

                    default:
                        throw new ApplicationException("Unsupported datatype!");
                }
            }

            addedMajorInput = majorInput - majorInputOld;
            addedMajorOutput = majorOutput - majorOutputOld;
        }

        /// <summary>
        /// Calculates the bit channels.
        /// </summary>
        /// <param name="majorInput">The major input.</param>
        /// <param name="majorOutput">The major output.</param>
        /// <param name="minorInput">The minor input.</param>
        /// <param name="minorOutput">The minor output.</param>
        /// <param name="addedMajorInput">The added major input.</param>
        /// <param name="addedMajorOutput">The added major output.</param>
        /// <param name="channel">The channel.</param>
        private static void CalculateBitChannels(
            ref int majorInput,
            ref int majorOutput,
            ref int minorInput,
            ref int minorOutput,
            out int addedMajorInput,
            out int addedMajorOutput,
            XmlNode channel)
        {
            XmlNodeList bitChannels = channel.SelectNodes("./bit-channel-list/bit-channel");
            if (bitChannels != null && bitChannels.Count > 0)
            {
                CalculateChannelAddresses(ref majorInput, ref majorOutput, ref minorInput, ref minorOutput, out addedMajorInput, out addedMajorOutput, bitChannels);
            }
            else
            {
                addedMajorOutput = 0;
                addedMajorInput = 0;
            }
        }
    }
}
