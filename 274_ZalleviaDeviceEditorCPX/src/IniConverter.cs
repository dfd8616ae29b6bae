/*
 * Turns a module catalog read through CPXSystem into device descriptions for the host's device
 * repository. Import parses the stream, writes shared icon and image files to the temp folder, and
 * builds one description per describable module and two per recognized master.
 * GetMasterDeviceDescription and GetModuleDeviceDescription each load an embedded template through
 * DevDescTools and stamp identity, names, files and converted host parameters into it. Both
 * builders rely on the system and parser fields, which Import sets first. DeviceDescriptionCount
 * and GetDeviceDescription then read the built list by index, and GetModuleId and
 * GetModuleSignature pack module codes into the numeric ids the descriptions use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Zallevia.CPX.Control;
using Zallevia.CPX.IniParser;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Markup;
using System.ComponentModel;
using Zallevia.CustomControls;
using _3S.CoDeSys.DeviceEditor;
using Zallevia.CPX.CodesysInterop;
using Zallevia.CPX.CodesysInterop.Serialization;
using AccessRight = Zallevia.CPX.CodesysInterop.Serialization.AccessRight;
using ChannelType = Zallevia.CPX.CodesysInterop.Serialization.ChannelType;
using _3S.CoDeSys.DeviceObject;
using System.Windows.Forms;
using Zallevia.DeviceEditorCPX.Messages;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core;
using Zallevia.DeviceEditorCPX.Installer;

namespace Zallevia.DeviceEditorCPX
{
    public class IniConverter : IDeviceDescriptionConverter
    {
        /// <summary>
        /// Filled only by Import, in catalog order; the index passed to GetDeviceDescription is a
        /// position in this list, and Import appends to it without clearing it.
        /// </summary>
        List<DeviceDescription> descs = new List<DeviceDescription>();
        /// <summary>
        /// Set by Import before any description is built; GetModuleDeviceDescription hands it to
        /// ModuleInstanceFactory.
        /// </summary>
        Zallevia.CPX.Control.CPXSystem system = null;
        Zallevia.CPX.IniParser.CPXIniParser parser = null;

        public int DeviceDescriptionCount
        {
            get
            {
                return descs.Count;
            }
        }

        public string GetDeviceDescription(int nIndex, Stream writeStream)
        {
            // Serializes the whole DeviceDescription object graph with XmlSerializer onto the
            // caller's stream. An nIndex outside 0..DeviceDescriptionCount-1 throws from the list
            // indexer before anything is written.
            XmlSerializer serializer = new XmlSerializer(typeof(DeviceDescription));
            serializer.Serialize(writeStream, descs[nIndex]);
            writeStream.Flush();

            
            // Returns the English device name; master descriptions keep whatever name their
            // template carries, since GetMasterDeviceDescription never sets it.
            return descs[nIndex].Device.DeviceInfo.Name.Value;

        }

        /// <summary>
        /// fileName must match an embedded resource under Zallevia.DeviceEditorCPX.Resources. An
        /// existing temp file of that name is overwritten.
        /// </summary>
        private void SaveFileToTemp(string fileName)
        {
            using (Stream fileStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.DeviceEditorCPX.Resources." + fileName))
            {
                // The temp file keeps the resource's plain file name, which is the path the
                // description builders later pass to AddFile.
                string path = Path.Combine(Path.GetTempPath(), fileName);

                WriteStreamToFile(fileStream, path);
            }
        }

        public bool Import(Stream stream, string stStreamName)
        {
            // Case-insensitive prefix test on the bare file name: both sides are lowered, so a
            // name such as Debug_x.zip also takes the debug path.
            if (Path.GetFileName(stStreamName).ToLower().StartsWith("DEBUG_".ToLower()))
            {
                // The debug path builds the system with the flag set to true and then shows the
                // modal installer before anything is described.
                system = new Zallevia.CPX.Control.CPXSystem(stream, true);
                ShowDebugInstaller(system);

                // Only the debug path rejects an empty module list, checked after the dialog
                // closes; the normal path returns true even when there are no modules.
                if (system.IniParser.Modules.Count == 0)
                {
                    return false;
                }
            }
            else
            {
                system = new Zallevia.CPX.Control.CPXSystem(stream, false);
            }

            IniHelper.CleanUpParameters(system.IniParser);


            parser = system.IniParser;

            // These four files must be in the temp folder before the builders run, because both
            // builders attach them by their temp path.
            SaveFileToTemp("CPXMaster.ico");
            SaveFileToTemp("CPXModule.ico");
            SaveFileToTemp("CPXModuleMaster.ico");
            SaveFileToTemp("zallevia-cpx_small.png");


            foreach (CPXIniModule module in system.IniParser.Modules)
            {
                // The identity test runs before the code range and exclusion tests, so a listed
                // master is described even if its code lies in 202 to 245 or its ExcludeFrom holds
                // the tested tag.
                if (module.HasIdentity(CPXIniModuleConstants.CPX_CEC_C1_V3) ||
                    module.HasIdentity(CPXIniModuleConstants.CPX_CEC_M1_V3) ||
                    module.HasIdentity(CPXIniModuleConstants.CPX_CEC_S1_V3) ||
                    module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_C1_EP) ||
                    module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_M1_EP) ||
                    module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_C1_PN) ||
                    module.HasIdentity(CPXIniModuleConstants.CPX_E_CEC_M1_PN))
                {
                    //Create two device descriptions for the master: one for the master itself and one for the coupled IO device.
                    descs.Add(GetMasterDeviceDescription(module, stStreamName));
                    descs.Add(GetModuleDeviceDescription(module, stStreamName));
                    continue;
                }
                // Codes from 202 to 245 inclusive are dropped here, so only masters matched above
                // get a description from this range.
                if (module.Code >= 202 && module.Code <= 245) //reserved for master codes
                {
                    continue;
                }
                // A module with this tag in ExcludeFrom gets no device of its own, and the master
                // builder applies the same filter to its allowed list.
                if (module.ExcludeFrom.Contains("codesys3") == true)
                {
                    continue;
                }

                descs.Add(GetModuleDeviceDescription(module, stStreamName));
            }

           


            return true;
        }

        /// <summary>
        /// The debug installer (a WPF view in a form) in a method of its own, so that Import is also compiled where WPF
        /// is missing (Mono) and only a DEBUG_ catalog needs it.
        /// </summary>
        private static void ShowDebugInstaller(Zallevia.CPX.Control.CPXSystem system)
        {
            DebugInstallerContainer simulatorWindow = new DebugInstallerContainer(system);
            // ShowDialog blocks Import until the window closes, so the module count is checked
            // only afterwards.
            simulatorWindow.ShowDialog();
        }

        /// <summary>
        /// Builds the description of a master. Its Zallevia.CPX connector allows only modules that
        /// Import also describes, so each allowed id has a matching device.
        /// </summary>
        private DeviceDescription GetMasterDeviceDescription(CPXIniModule module, string stStreamName)
        {

            string template;
            if (module.IsCPXModule == true)
            {
                template = "Zallevia.DeviceEditorCPX.Installer.masterTemplate.devdesc.xml";
            }
            else
            {
                template = "Zallevia.DeviceEditorCPX.Installer.masterTemplateCpxE.devdesc.xml";
            }
            
            
            
            DevDescTools tempDevDesc = new DevDescTools(template);
            tempDevDesc.DevDesc.Device.DeviceIdentification.Version = parser.Version;
            // The master's id equals that of the coupled IO device built for the same module,
            // since both come from GetModuleId on it.
            tempDevDesc.DevDesc.Device.DeviceIdentification.Id = IniConverter.GetModuleId(module);
            tempDevDesc.DevDesc.Device.DeviceInfo.OrderNumber = module.PartNumber;

            //add image
            tempDevDesc.AddFile(Path.Combine(Path.GetTempPath(), "zallevia-cpx_small.png"), "DeviceImage");
            tempDevDesc.DevDesc.Device.DeviceInfo.Image = new FileRefType("localFiles:DeviceImage", "zallevia-cpx_small.png");

            //add icon
            tempDevDesc.AddFile(Path.Combine(Path.GetTempPath(), "CPXMaster.ico"), "DeviceIcon");
            tempDevDesc.DevDesc.Device.DeviceInfo.Icon = new FileRefType("localFiles:DeviceIcon", "CPXMaster.ico");

            //add ini file for simulator mode
            tempDevDesc.AddAdditionalFile(stStreamName, "CPXCatalog");

            foreach (DeviceDescriptionDeviceConnector connector in tempDevDesc.DevDesc.Device.Connector)
            {
                // Only connectors whose Interface equals this literal receive AllowOnly entries;
                // other connectors of the template stay as loaded.
                if (connector.Interface == "Zallevia.CPX")
                {
                    foreach (CPXIniModule mod in parser.Modules)
                    {
                        //if its the master -> allow only some IO modules (same type)
                        if (module.Code == mod.Code && module.Subcode == mod.Subcode)
                        {
                            // The master's own module is added first and unconditionally, before
                            // the code range and exclusion tests, so its coupled IO device is
                            // always allowed. The continue then prevents a second entry for it.
                            connector.AllowOnly.Add(new DeviceRefType(
                                                    new DeviceRefTypeDeviceIdentification(Constants.MODULE_TYPE_DEVICE, GetModuleId(mod), parser.Version))
                                                    );
                            continue;
                        }

                        if (mod.Code >= 202 && mod.Code <= 245) //reserved for master codes
                        {
                            continue;
                        }
                        if (mod.ExcludeFrom.Contains("codesys3") == true)
                        {
                            continue;
                        }
                        //only add same type (pneumatic or electric)
                        if (module.IsCPXModule == mod.IsCPXModule)
                        {
                            // Modules of the other family fall through without an entry; for a
                            // master with IsCPXModule true, a module with IsCPXModule false is
                            // never allowed.
                            connector.AllowOnly.Add(new DeviceRefType(
                                                    new DeviceRefTypeDeviceIdentification(Constants.MODULE_TYPE_DEVICE, GetModuleId(mod), parser.Version))
                                                    );
                            continue;
                        }

                    }

                }
            }

            // SystemSettings is built from the whole parser with this module as bus master, and
            // GetSystemParameters derives the master's host parameters from it.
            Zallevia.CPX.Control.SystemSettings settings = new Zallevia.CPX.Control.SystemSettings(parser);
            settings.CBusMaster = module;

            CpxCodesysSerializationHelper csh = new CpxCodesysSerializationHelper();

            List<object> hostParameterSet2;
            // The converted parameters are appended to the host parameter set of the connector
            // with ConnectorId 0, after any entries the template already holds.
            hostParameterSet2 = tempDevDesc.DevDesc.Device.Connector.Find(
                delegate(DeviceDescriptionDeviceConnector x) 
                {
                    return x.ConnectorId == 0;
                }
                ).HostParameterSet;
            foreach (CpxCodesysSerializationParameter param in csh.GetSystemParameters(settings))
            {
                hostParameterSet2.Add(ConvertParameter(param));
            }

           
            return tempDevDesc.DevDesc;
        }

        private DeviceDescription GetModuleDeviceDescription(CPXIniModule module, string stStreamName)
        {
            string template;
            // IO-Link masters use their own template, which also holds the connector with id 1
            // whose slot count is set below.
            if (Constants.isIoLinkMaster(module) == true)
            {
                template = "Zallevia.DeviceEditorCPX.Installer.deviceTemplateIoLink.devdesc.xml";
            }
            else
            {
                template = "Zallevia.DeviceEditorCPX.Installer.deviceTemplate.devdesc.xml";
            }

            // The instance is created from the shared system so that image, parameters and process
            // data all come from the same object.
            ModuleInstance modInstance = new Zallevia.CPX.Control.ModuleInstanceFactory(system).CreateInstance(module);
            DevDescTools tempDevDesc = new DevDescTools(template);
            tempDevDesc.DevDesc.Device.DeviceIdentification.Version = parser.Version;
            tempDevDesc.DevDesc.Device.DeviceIdentification.Id = IniConverter.GetModuleId(module);
            tempDevDesc.DevDesc.Device.DeviceInfo.OrderNumber = module.PartNumber;

            // German strings go into the language table by key, while the English texts fill
            // DeviceInfo directly; GetDeviceDescription returns that English name.
            DeviceDescriptionStringsLanguage lang = tempDevDesc.GetDevDescLanguage("de");
            lang.String.Add(new DeviceDescriptionStringsLanguageString("DeviceName", IniConverter.GetModuleName(module, "de")));
            lang.String.Add(new DeviceDescriptionStringsLanguageString("DeviceDescription", module.Description["de"]));
            tempDevDesc.DevDesc.Device.DeviceInfo.Name.Value = IniConverter.GetModuleName(module, "gb");
            tempDevDesc.DevDesc.Device.DeviceInfo.Description.Value = module.Description["gb"];

            
            Stream image = modInstance.ImageStream;
            if (image != null)
            {
                // Rewinds before copying, because WriteStreamToFile reads Length bytes from the
                // current position.
                image.Seek(0, SeekOrigin.Begin);

                // The image file is named after module.SVG, so modules sharing an SVG value write
                // the same temp file. Unlike the master's image, this reference holds the full
                // temp path.
                string imagePath = Path.Combine(Path.GetTempPath(), module.SVG + ".png");
                WriteStreamToFile(image, imagePath);

                tempDevDesc.AddFile(imagePath, "DeviceImage");
                tempDevDesc.DevDesc.Device.DeviceInfo.Image = new FileRefType("localFiles:DeviceImage", imagePath);
            }

            //add icon
            if (module.Code >= 202 && module.Code <= 245) //reserved for master codes
            {
                // Within Import this branch is reached only by modules that passed the master
                // identity check, since other codes from 202 to 245 are skipped before this method
                // is called.
                tempDevDesc.AddFile(Path.Combine(Path.GetTempPath(), "CPXModuleMaster.ico"), "DeviceIcon");
                tempDevDesc.DevDesc.Device.DeviceInfo.Icon = new FileRefType("localFiles:DeviceIcon", "CPXModuleMaster.ico");
            }
            else
            {
                tempDevDesc.AddFile(Path.Combine(Path.GetTempPath(), "CPXModule.ico"), "DeviceIcon");
                tempDevDesc.DevDesc.Device.DeviceInfo.Icon = new FileRefType("localFiles:DeviceIcon", "CPXModule.ico");
            }

            //add ini file for simulator mode
            tempDevDesc.AddAdditionalFile(stStreamName, "CPXCatalog");

            List<object> hostParameterSet;
            hostParameterSet = tempDevDesc.DevDesc.Device.Connector.Find(
                delegate(DeviceDescriptionDeviceConnector x) 
                {
                    return x.ConnectorId == 0;
                }
                ).HostParameterSet;

            CpxCodesysSerializationHelper csh = new CpxCodesysSerializationHelper();
            foreach (CpxCodesysSerializationParameter param in csh.GetModuleParameters(modInstance))
            {
                hostParameterSet.Add(ConvertParameter(param));
            }

            foreach (CpxCodesysSerializationParameter param in csh.GetModuleProcessData(modInstance))
            {
                // For IO-Link masters, input and output process data are left out; parameters of
                // other channel types still pass.
                if (Constants.isIoLinkMaster(module) == true &&
                    (param.ChannelType == ChannelType.Input ||
                    param.ChannelType == ChannelType.Output))
                {
                    continue;
                }
                hostParameterSet.Add(ConvertParameter(param));
            }

            if (Constants.isIoLinkMaster(module) == true)
            {
                List<object> slots;
                // Only ConnectorTypeSlot items on connector 1 are changed, and the Count of each
                // becomes the port count of the module.
                slots = tempDevDesc.DevDesc.Device.Connector.Find(
                    delegate(DeviceDescriptionDeviceConnector x)
                    {
                        return x.ConnectorId == 1;
                    }
                    ).Items;
                foreach (object item in slots)
                {
                    if (item is ConnectorTypeSlot)
                    {
                        ((ConnectorTypeSlot)item).Count = Constants.numberOfPorts(module);
                    }
                }

             }



            return tempDevDesc.DevDesc;
        }

        private ParameterType ConvertParameter(CpxCodesysSerializationParameter parameter)
        {
            ParameterType par = new ParameterType();
            par.ParameterId = (uint)parameter.ParameterId;
            par.Type = parameter.IecType;
            // An empty Value leaves Default unassigned; otherwise Default holds a single ValueType
            // built with null and a one-item list holding Value verbatim.
            if (parameter.Value != "")
            {
                par.Default = new List<ValueType>();
                par.Default.Add(new ValueType(null, new List<string>() { parameter.Value }));
            }

            par.Attributes = new ParameterTypeAttributes();
            par.Attributes.Offlineaccess = ConvertOfflineAccess(parameter.OfflineAccess);
            par.Attributes.Onlineaccess = ConvertOnlineAccess(parameter.OnlineAccess);
            par.Attributes.Download = parameter.Download;
            // ChannelSpecified must be set along with Channel, otherwise XmlSerializer treats the
            // optional Channel as absent and omits it.
            if (parameter.ChannelType != ChannelType.None)
            {
                par.Attributes.ChannelSpecified = true;
                par.Attributes.Channel = ConvertChannelType(parameter.ChannelType);
            }

            if (parameter.Name != "")
            {
                // Names use the local:NONE reference with the raw name as text; an empty Name
                // leaves Name unset.
                par.Name = new StringRefType("local:NONE", parameter.Name);
            }

            return par;
        }

        private static ParameterTypeAttributesOfflineaccess ConvertOfflineAccess(AccessRight right)
        {
            // Read, ReadWrite and Write map by name; every other AccessRight value becomes None.
            switch (right)
            {
                case AccessRight.Read:
                    return ParameterTypeAttributesOfflineaccess.Read;
                case AccessRight.ReadWrite:
                    return ParameterTypeAttributesOfflineaccess.Readwrite;
                case AccessRight.Write:
                    return ParameterTypeAttributesOfflineaccess.Write;
            }

            return ParameterTypeAttributesOfflineaccess.None;
        }

        private static ParameterTypeAttributesOnlineaccess ConvertOnlineAccess(AccessRight right)
        {
            switch (right)
            {
                case AccessRight.Read:
                    return ParameterTypeAttributesOnlineaccess.Read;
                case AccessRight.ReadWrite:
                    return ParameterTypeAttributesOnlineaccess.Readwrite;
                case AccessRight.Write:
                    return ParameterTypeAttributesOnlineaccess.Write;
            }

            return ParameterTypeAttributesOnlineaccess.None;
        }

        private static ParameterTypeAttributesChannel ConvertChannelType(ChannelType type)
        {
            // Only Input and Output have counterparts; any other ChannelType, including None,
            // yields None.
            switch (type)
            {
                case ChannelType.Input:
                    return ParameterTypeAttributesChannel.Input;
                case ChannelType.Output:
                    return ParameterTypeAttributesChannel.Output;
            }

            return ParameterTypeAttributesChannel.None;
        }

        public static string GetModuleId(CPXIniModule m)
        {
            // Code goes above bit 16 and Subcode into the low bits. For example, Code 5 and
            // Subcode 3 give 5*65536+3 = 327683, which is returned after the fixed prefix. A value
            // of -1 leaves its part zero.
            ulong idValue = 0;
            if (m.Code != -1)
            {
                idValue |= ((ulong)m.Code) << 16;
            }
            if (m.Subcode != -1)
            {
                idValue |= (ulong)(m.Subcode);
            }
            return "103D " + idValue.ToString();
        }

        /// <summary>
        /// Module id of GetModuleId widened by the channel's input count, input width, output count
        /// and output width in bits 56, 48, 40 and 32; a channel index of -1 leaves them zero. The
        /// serializer of the CODESYS interop writes the same value.
        /// </summary>
        public static string GetModuleSignature(CPXIniModule m, int channelIndex)
        {
            ulong v = 0;
            if (channelIndex != -1)
            {
                // Example: InputCount 1, InputWidth 8, both output fields 0, Code 5 and Subcode 3
                // give 2^56 + 8*2^48 + 327683 = 74309393851940867. It is returned as plain digits,
                // without the prefix GetModuleId adds.
                v |= ((ulong)m.Channels[channelIndex].InputCount) << 56;
                v |= ((ulong)m.Channels[channelIndex].InputWidth) << 48;
                v |= ((ulong)m.Channels[channelIndex].OutputCount) << 40;
                v |= ((ulong)m.Channels[channelIndex].OutputWidth) << 32;
            }
            if (m.Code != -1)
            {
                v |= ((ulong)m.Code) << 16;
            }
            if (m.Subcode != -1)
            {
                v |= (ulong)m.Subcode;
            }
            return v.ToString();
        }

        private void WriteStreamToFile(Stream stream, string path)
        {
            // FileMode.Create truncates an existing file, and the source stream must report
            // Length, so it has to be seekable.
            using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, (int)stream.Length);
                fileStream.Write(buffer, 0, buffer.Length);
                fileStream.Close();
            }
        }

        private string GetFileName(CPXIniModule m, int channelIndex)
        {
            // For example, Type 8DI, Text Input module and channelIndex 0 give
            // CPX-8DI_Input_module_1.devdesc.xml; slashes and spaces anywhere in the result become
            // underscores.
            return string.Format("CPX-{0}_{1}{2}.devdesc.xml", m.Type["gb"], m.Text["gb"], "_" + (channelIndex + 1).ToString()).Replace("/", "_").Replace(" ", "_");
        }

        private static string GetModuleName(CPXIniModule m, string lang)
        {
            // The family test always uses the English Type, while the returned text uses the
            // requested language.
            if (m.Type["gb"] == "VPPM" || m.Type["gb"] == "VPPM Display") //electrical proportional pressure regulator
            {
                // Drops as many leading characters as the literal has and trims the rest. For
                // example, Text Proportional valve 0-6 bar with Type VPPM gives VPPM (0-6 bar),
                // while text with nothing after the literal gives just the Type.
                string nameSuffix = m.Text[lang].Substring("Proportional valve".Length).Trim();
                if (nameSuffix.Length > 0)
                {
                    return string.Format("{0} ({1})", m.Type[lang], nameSuffix);
                }
                else
                {
                    return m.Type[lang];
                }
            }
            else
            {
                return m.Type[lang];
            }
        }



    }
}
