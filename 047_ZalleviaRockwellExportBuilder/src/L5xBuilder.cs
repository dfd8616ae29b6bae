using Zallevia.Rockwell.Export.Builder.Annotations;
using Zallevia.Rockwell.Export.Builder.Connections;
using Zallevia.Rockwell.Export.Builder.Exceptions;
using Zallevia.Rockwell.Export.Builder.Modules;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace Zallevia.Rockwell.Export.Builder
{
    /// <summary>
    /// This class generates .l5x projects.
    /// </summary>
    public sealed class L5xBuilder
    {
        private List<DeviceExportData> _modules;
        private Constants.UseDiagStatus _diagnosisStatus;
        private L5xBuilderConfiguration _configuration;

        public L5xBuilder(L5xBuilderConfiguration builderConfiguration)
        {
            _configuration = builderConfiguration;
            this.ValidateConfiguration(_configuration);
            Constants.MODULE_NAME = L5xBuilderConfiguration.GetValidDeviceName(_configuration.DeviceName);

            this._modules = new List<DeviceExportData>();
        }

        internal bool IsLargeMessageFormat { get; set; }
        internal bool ForceLargeMessageFormat { get; set; }

        public L5xBuilder Append(DeviceExportData deviceExportData)
        {
            this._modules.Add(deviceExportData);
            return this;
        }

        public L5XProjectData Model { get; private set; }

        public string ToXml()
        {
            ValidateOutputSize();

            if (_modules.Count <= 40)
            {
                _diagnosisStatus = Constants.UseDiagStatus.STATUS_ASM_GLOBAL_AND_MODULE_DIAG;
            }
            else
            {
                _diagnosisStatus = Constants.UseDiagStatus.STATUS_ASM_GLOBAL_DIAG;
            }

            this.Model = this.ToModel();
            using (StringWriterUtf8 stringWriterUtf = new StringWriterUtf8())
            {
                XmlWriterSettings settings = new XmlWriterSettings { Indent = true };
                using (XmlWriter writer = XmlWriter.Create(stringWriterUtf, settings))
                {
                    writer.WriteStartDocument(true);
                    XmlSerializer serializer = XmlSerializer.FromTypes(new Type[] { typeof(L5XProjectData) })[0];

                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    ns.Add("", "");


                    serializer.Serialize(writer, Model, namespaces: ns);

                    return stringWriterUtf.ToString().Replace(" />", "/>");
                }
            }
        }

        private void ValidateConfiguration(L5xBuilderConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new InvalidOperationException("L5xBuilderConfiguration must be provided");
            }

            Regex regex = new Regex("^(?:[0-9]{1,3}\\.){3}[0-9]{1,3}$");
            if (!regex.IsMatch(configuration.DeviceIP))
            {
                throw new DeviceIPInvalidException();
            }

            if (string.IsNullOrEmpty(configuration.DeviceName))
            {
                throw new DeviceNameEmptyException();
            }
        }

        private void ValidateOutputSize()
        {
            if (this.ForceLargeMessageFormat)
            {
                this.IsLargeMessageFormat = true;
                return;
            }

            int totalBytes = 0;
            List<Tuple<string, int>> elementSizes = new List<Tuple<string, int>>();
            foreach (DeviceExportData exportData in _modules)
            {
                int size = exportData.ModuleCode.Length + exportData.ParameterLength.Length +
                           exportData.StartupParameters.Length;

                elementSizes.Add(new Tuple<string, int>(exportData.ModuleName, size));
                totalBytes += size;
            }

            if (totalBytes < 400 - Constants.DefaultByteArrayElements.Count)
            {
                this.IsLargeMessageFormat = false;
            }
            else if (totalBytes < 3994 - Constants.DefaultByteArrayElements.Count)
            {
                this.IsLargeMessageFormat = true;
            }
            else
            {
                throw new BufferSizeExceededException($"The overall size of modules startup parameters exceeds the maximum buffer size of {3994 - Constants.DefaultByteArrayElements.Count} bytes", elementSizes, totalBytes);
            }
        }

        internal L5XProjectData ToModel()
        {
            Constants.MODULE_NAME = L5xBuilderConfiguration.GetValidDeviceName(_configuration.DeviceName);
            var root = this.CreateDefaultData();

            ModuleExportData zalleviaModule =
                root.ControllerExportData.ModulesExportDataXml.Single(x => x.NameAttr == Constants.MODULE_NAME);
            List<ArrayMemberElementExportData> values =
                ((ArrayMemberExportData)zalleviaModule.CommunicationsExportDataXml.ConfigTagExportDataXml.DataExportDataXml
                    .Single(x => x.FormatAttr == Constants.DataElementFormat.Decorated.ToString()).DataStructureExportDataXml
                    .MemberExportDataXml
                    .Cast<ArrayMemberExportData>().Single()).ElementExportDataXml;
            List<CommentsExportData> comments = zalleviaModule.CommunicationsExportDataXml.ConfigTagExportDataXml.CommentsExportDataXml;

            DataExportData l5KElement =
                zalleviaModule.CommunicationsExportDataXml.ConfigTagExportDataXml.DataExportDataXml.Single(x =>
                    x.FormatAttr == Constants.DataElementFormat.L5K.ToString());

            ConfigTagExportData tag = zalleviaModule.CommunicationsExportDataXml.ConfigTagExportDataXml;
            CommunicationsExportData communications = zalleviaModule.CommunicationsExportDataXml;
            List<ConnectionExportData> connections = zalleviaModule.CommunicationsExportDataXml.ConnectionsExportDataXml;

            // first member contains the number of configured modules
            values.Single(x => x.IndexAttr == "[1]").ValueAttr = "16#" + this._modules.Count.ToString("x2", CultureInfo.InvariantCulture);

            var moduleParameters = new Dictionary<int, KeyValuePair<string, List<ByteExportData>>>();

            int moduleIndex = 1;
            foreach (DeviceExportData module in _modules)
            {
                var module1 = new List<ByteExportData>();

                module1.AddRange(module.ModuleCode);
                module1.AddRange(module.ParameterLength);
                module1.AddRange(module.StartupParameters);

                moduleParameters.Add(moduleIndex, new KeyValuePair<string, List<ByteExportData>>(module.ModuleName, module1));
                moduleIndex++;
            }

            int processDataSize = moduleParameters
                                      .SelectMany(x => x.Value.Value)
                                      .Count() +
                                  Constants.DefaultByteArrayElements.Count;

            tag.ConfigSizeAttr = processDataSize.ToString(CultureInfo.InvariantCulture);
            if (IsLargeMessageFormat)
            {
                for (int i = 0; i < processDataSize - 400; i++)
                {
                    values.Add(new ArrayMemberElementExportData()
                               {
                                   IndexAttr = "[" + (400 + i).ToString(CultureInfo.InvariantCulture) + "]",
                               });
                }
            }

            WriteStructureAndCommentsElement(moduleParameters, values, comments);
            WriteL5KDataElement(moduleParameters.SelectMany(x => x.Value.Value).ToList(), l5KElement);

            int padding = WriteConnectionsElement(connections, communications, out bool noInputs, out bool noOutputs, out int primaryInputConnectionSize, out int primaryOutputConnectionSize);
            var dataTypes = WriteDataTypesElement(padding);
            var tags = this.WriteTagsElement(dataTypes);
            var routines = this.WriteRoutinesElement(communications, noInputs, noOutputs).ToList();

            ((ArrayMemberExportData)zalleviaModule.CommunicationsExportDataXml.ConfigTagExportDataXml.DataExportDataXml
                .Single(x => x.FormatAttr == Constants.DataElementFormat.Decorated.ToString()).DataStructureExportDataXml
                .MemberExportDataXml.Single()).ElementExportDataXml = values;
            zalleviaModule.CommunicationsExportDataXml.ConfigTagExportDataXml.CommentsExportDataXml = comments;
            zalleviaModule.CommunicationsExportDataXml.ConnectionsExportDataXml = connections;
            zalleviaModule.CommunicationsExportDataXml = communications;

            root.ControllerExportData.DataTypesExportDataXml = dataTypes;
            root.ControllerExportData.TagsExportDataXml = tags;
            root.ControllerExportData.ProgramsExportDataXml.Single().RoutinesExportDataXml = routines;

            if (IsLargeMessageFormat)
            {
                tag.ConfigSizeAttr = "0";
                WriteL5KDataElementLargeFormatMessage(l5KElement);

                comments.ForEach(x => { x.OperandAttr = x.OperandAttr.Replace(".DATA", string.Empty); });

                var valuesForLargeFormat = new List<ArrayMemberElementExportData>();
                foreach (var value in values.Take(processDataSize))
                {
                    valuesForLargeFormat.Add(new ArrayMemberElementExportData()
                                             {
                                                 IndexAttr = value.IndexAttr,
                                                 ValueAttr = value.ValueAttr,
                                             });
                }

                foreach (var value in values)
                {
                    value.ValueAttr = "16#00";
                }

                if (!ForceLargeMessageFormat)
                {
                    values.RemoveRange(400, processDataSize - 400);
                }

                zalleviaModule.CommunicationsExportDataXml.ConfigTagExportDataXml.CommentsExportDataXml = null;

                tags.Add(new TagExportData()
                         {
                             NameAttr = $"{Constants.MODULE_NAME}_reconfigure",
                             TagTypeAttr = "Base",
                             DataTypeAttr = "BOOL",
                             ConstantAttr = "false",
                             ExternalAccessAttr = "Read/Write",
                             DataExportDataXml = new List<DataExportData>
                                                 {
                                                     new DataExportData { FormatAttr = "L5K", Content = "0" },
                                                     new DataExportData
                                                     {
                                                         FormatAttr = "Decorated",
                                                         DataValueMemberXml = new DataValueMember
                                                                              {
                                                                                  DataType = "BOOL",
                                                                                  Radix = "Decimal",
                                                                                  Value = "0",
                                                                              },
                                                     },
                                                 },
                         });

                tags.Add(new TagExportData()
                         {
                             NameAttr = $"{Constants.MODULE_NAME}_last_fault_code",
                             TagTypeAttr = "Base",
                             DataTypeAttr = "DINT",
                             ConstantAttr = "false",
                             Radix = "Decimal",
                             ExternalAccessAttr = "Read/Write",
                             DataExportDataXml = new List<DataExportData>
                                                 {
                                                     new DataExportData { FormatAttr = "L5K", Content = "1000" },
                                                     new DataExportData
                                                     {
                                                         FormatAttr = "Decorated",
                                                         DataValueMemberXml = new DataValueMember
                                                                              {
                                                                                  DataType = "DINT",
                                                                                  Radix = "Decimal",
                                                                                  Value = "1000",
                                                                              },
                                                     },
                                                 },
                         });

                tags.Add(new TagExportData()
                         {
                             NameAttr = $"{Constants.MODULE_NAME}_current_fault_code",
                             TagTypeAttr = "Base",
                             DataTypeAttr = "DINT",
                             ConstantAttr = "false",
                             Radix = "Decimal",
                             ExternalAccessAttr = "Read/Write",
                             DataExportDataXml = new List<DataExportData>
                                                 {
                                                     new DataExportData { FormatAttr = "L5K", Content = "0" },
                                                     new DataExportData
                                                     {
                                                         FormatAttr = "Decorated",
                                                         DataValueMemberXml = new DataValueMember
                                                                              {
                                                                                  DataType = "DINT",
                                                                                  Radix = "Decimal",
                                                                                  Value = "0",
                                                                              },
                                                     },
                                                 },
                         });

                var copyFormatElement = new DataExportData() { FormatAttr = "L5K" };
                WriteL5KDataElement(moduleParameters.SelectMany(x => x.Value.Value).ToList(), copyFormatElement, is400BytesConfigData: false);

                tags.Add(new TagExportData()
                         {
                             NameAttr = $"{Constants.MODULE_NAME}_config",
                             TagTypeAttr = "Base",
                             DataTypeAttr = "SINT",
                             ConstantAttr = "false",
                             ExternalAccessAttr = "Read/Write",
                             Dimensions = processDataSize.ToString(CultureInfo.InvariantCulture),
                             Radix = "Hex",
                             CommentsExportDataXml = comments,
                             DataExportDataXml = new List<DataExportData>
                                                 {
                                                     copyFormatElement,
                                                     new DataExportData
                                                     {
                                                         FormatAttr = "Decorated",
                                                         ArrayMemberExportDataXml = new ArrayMemberExportData
                                                                                    {
                                                                                        DataTypeAttr = "SINT",
                                                                                        DimensionsAttr = processDataSize.ToString(CultureInfo.InvariantCulture),
                                                                                        RadixAttr = "Hex",
                                                                                        ElementExportDataXml = valuesForLargeFormat,
                                                                                    },
                                                     },
                                                 },
                         });

                tags.Add(new TagExportData()
                         {
                             NameAttr = $"{Constants.MODULE_NAME}_conf_msg",
                             TagTypeAttr = "Base",
                             DataTypeAttr = "MESSAGE",
                             Class = "Standard",
                             ExternalAccessAttr = "Read/Write",
                             DataExportDataXml = new List<DataExportData>
                                                 {
                                                     new DataExportData
                                                     {
                                                         FormatAttr = "Message",
                                                         MessageParameters = new MessageParameters
                                                                             {
                                                                                 MessageType = "CIP Generic",
                                                                                 RequestedLength = processDataSize,
                                                                                 ConnectedFlag = 1,
                                                                                 ConnectionPath = Constants.MODULE_NAME,
                                                                                 CommTypeCode = 0,
                                                                                 ServiceCode = "16#0033",
                                                                                 ObjectType = "16#008C",
                                                                                 TargetObject = 0,
                                                                                 AttributeNumber = "16#0000",
                                                                                 LocalIndex = 0,
                                                                                 LocalElement = $"{Constants.MODULE_NAME}_config",
                                                                                 CacheConnections = "FALSE",
                                                                                 LargePacketUsage = "true",
                                                                             },
                                                     },
                                                 },
                         });

                var data = new DataExportData() { FormatAttr = "L5K" };
                WriteL5KDataElement(new List<ByteExportData> { new ByteExportData { Value = 1 }, new ByteExportData { Value = 1 }, new ByteExportData { Value = 1 } }, data, false, false);

                tags.Add(new TagExportData()
                         {
                             NameAttr = $"{Constants.MODULE_NAME}_system_parameter",
                             TagTypeAttr = "Base",
                             DataTypeAttr = "SINT",
                             ConstantAttr = "false",
                             ExternalAccessAttr = "Read/Write",
                             Dimensions = "3",
                             Radix = "Hex",
                             CommentsExportDataXml = new List<CommentsExportData>
                                                     {
                                                         new CommentsExportData { OperandAttr = "[0]", Content = "Webserver Enable" },
                                                         new CommentsExportData { OperandAttr = "[1]", Content = "Webserver Write Access Enable" },
                                                         new CommentsExportData { OperandAttr = "[2]", Content = "SNMP Enable" },
                                                     },
                             DataExportDataXml = new List<DataExportData>
                                                 {
                                                     data,
                                                     new DataExportData
                                                     {
                                                         FormatAttr = "Decorated",
                                                         ArrayMemberExportDataXml = new ArrayMemberExportData
                                                                                    {
                                                                                        DataTypeAttr = "SINT",
                                                                                        DimensionsAttr = "3",
                                                                                        RadixAttr = "Hex",
                                                                                        ElementExportDataXml = new List<ArrayMemberElementExportData>
                                                                                                               {
                                                                                                                  new ArrayMemberElementExportData
                                                                                                                  {
                                                                                                                      IndexAttr = "[0]", ValueAttr = "16#01", 
                                                                                                                  },
                                                                                                                  new ArrayMemberElementExportData
                                                                                                                  {
                                                                                                                      IndexAttr = "[1]", ValueAttr = "16#01", 
                                                                                                                  },
                                                                                                                  new ArrayMemberElementExportData
                                                                                                                  {
                                                                                                                      IndexAttr = "[2]", ValueAttr = "16#01", 
                                                                                                                  },
                                                                                                              },
                                                                                    },
                                                     },
                                                 },
                         });

                tags.Add(new TagExportData()
                         {
                             NameAttr = $"{Constants.MODULE_NAME}_system_parameter_msg",
                             TagTypeAttr = "Base",
                             DataTypeAttr = "MESSAGE",
                             Class = "Standard",
                             ExternalAccessAttr = "Read/Write",
                             DataExportDataXml = new List<DataExportData>
                                                 {
                                                     new DataExportData
                                                     {
                                                         FormatAttr = "Message",
                                                         MessageParameters = new MessageParameters
                                                                             {
                                                                                 MessageType = "CIP Generic",
                                                                                 RequestedLength = 3,
                                                                                 ConnectedFlag = 1,
                                                                                 ConnectionPath = Constants.MODULE_NAME,
                                                                                 CommTypeCode = 0,
                                                                                 ServiceCode = "16#0002",
                                                                                 ObjectType = "16#0067",
                                                                                 TargetObject = 1,
                                                                                 AttributeNumber = "16#0000",
                                                                                 LocalIndex = 0,
                                                                                 LocalElement = $"{Constants.MODULE_NAME}_system_parameter",
                                                                                 CacheConnections = "FALSE",
                                                                                 LargePacketUsage = "true",
                                                                             },
                                                     },
                                                 },
                         });

                #region Logic

                string logic;
                if (!noOutputs)
                {
                    logic = $"XIC(s:fs)FLL(0,{Constants.MODULE_NAME}_current_fault_code,4)FLL(65535,{Constants.MODULE_NAME}_last_fault_code,4)FLL(0,{Constants.MODULE_NAME}:O,{primaryOutputConnectionSize});";
                }
                else
                {
                    logic = $"XIC(s:fs)FLL(0,{Constants.MODULE_NAME}_current_fault_code,4)FLL(65535,{Constants.MODULE_NAME}_last_fault_code,4);";
                }

                var rung = new RungExportData { TypeAttr = "N", TextExportDataXml = new TextExportData { Content = logic } };

                routines.Single().RLLContentExportDataXml.Single().RungExportDataXml.Insert(0, rung);

                rung  = new RungExportData
                        {
                            TypeAttr = "N",
                            TextExportDataXml = new TextExportData
                                                {
                                                    Content = $"GSV(Module,{Constants.MODULE_NAME},FaultCode,{Constants.MODULE_NAME}_current_fault_code)" +
                                                              $"NEQ({Constants.MODULE_NAME}_current_fault_code,{Constants.MODULE_NAME}_last_fault_code)" +
                                                              $"MOV({Constants.MODULE_NAME}_current_fault_code,{Constants.MODULE_NAME}_last_fault_code)" +
                                                              $"EQU({Constants.MODULE_NAME}_current_fault_code,0)" +
                                                              $"OTL({Constants.MODULE_NAME}_reconfigure);"
                                                },
                        };

                routines.Single().RLLContentExportDataXml.Single().RungExportDataXml.Insert(1, rung);

                rung = new RungExportData
                       {
                           TypeAttr = "N",
                           TextExportDataXml = new TextExportData
                                               {
                                                   Content = $"XIC({Constants.MODULE_NAME}_reconfigure)" +
                                                             $"MSG({Constants.MODULE_NAME}_conf_msg)" +
                                                             $"MSG({Constants.MODULE_NAME}_system_parameter_msg)" +
                                                             $"OTU({Constants.MODULE_NAME}_reconfigure);"
                                               },
                       };

                routines.Single().RLLContentExportDataXml.Single().RungExportDataXml.Insert(2, rung);

                if (this._diagnosisStatus == Constants.UseDiagStatus.STATUS_ASM_GLOBAL_DIAG)
                {
                    logic = $"XIC({Constants.MODULE_NAME}_conf_msg.DN)CPS({Constants.MODULE_NAME}_outputs,{Constants.MODULE_NAME}:O,{primaryOutputConnectionSize});";
                }
                else
                {
                    logic =
                        $"XIC({Constants.MODULE_NAME}_conf_msg.DN)XIO({Constants.MODULE_NAME}_status.global_status.0)CPS({Constants.MODULE_NAME}_outputs,{Constants.MODULE_NAME}:O,{primaryOutputConnectionSize});";
                }

                if (!noOutputs)
                {
                    routines.Single().RLLContentExportDataXml.Single().RungExportDataXml.Last().TextExportDataXml.Content = logic;
                }

                int rungIndex = 0;
                foreach (RungExportData rungElement in routines.Single().RLLContentExportDataXml.Single().RungExportDataXml)
                {
                    rungElement.NumberAttr = rungIndex;
                    rungIndex++;
                }

                #endregion
            }

            return root;
        }

        private IEnumerable<RoutineExportData> WriteRoutinesElement(CommunicationsExportData communications, bool noInputs, bool noOutputs)
        {
            var routine = new RoutineExportData { NameAttr = "MainRoutine", TypeAttr = "RLL" };
            var rungList = new List<RungExportData>();
            var rungNumber = 0;
            if (!noInputs)
            {
                rungList.Add(new RungExportData
                             {
                                 NumberAttr = rungNumber,
                                 TypeAttr = "N",
                                 TextExportDataXml = new TextExportData { Content = $"CPS({Constants.MODULE_NAME}:I,{Constants.MODULE_NAME}_inputs,1);" },
                             });
                rungNumber++;
            }

            if (this._diagnosisStatus != Constants.UseDiagStatus.STATUS_ASM_GLOBAL_DIAG)
            {
                rungList.Add(new RungExportData
                             {
                                 NumberAttr = rungNumber,
                                 TypeAttr = "N",
                                 TextExportDataXml = new TextExportData { Content = $"CPS({Constants.MODULE_NAME}:S,{Constants.MODULE_NAME}_status,1);" },
                             });
                rungNumber++;
            }

            if (!noOutputs)
            {
                rungList.Add(new RungExportData
                             {
                                 NumberAttr = rungNumber,
                                 TypeAttr = "N",
                                 TextExportDataXml = new TextExportData { Content = $"CPS({Constants.MODULE_NAME}_outputs,{Constants.MODULE_NAME}:O,{communications.PrimCxnOutputSizeAttr});" },
                             });
            }

            routine.RLLContentExportDataXml = new List<RLLContentExportData>()
                                              {
                                                  new RLLContentExportData
                                                  {
                                                      RungExportDataXml = rungList
                                                  },
                                              };

            return new List<RoutineExportData> { routine };
        }

        private List<TagExportData> WriteTagsElement(IList<DataTypeExportData> dataTypes)
        {
            var tags = new List<TagExportData>();

            var ioDataTypes = dataTypes.Where(x => x.NameAttr.Contains("output") || x.NameAttr.Contains("input"));
            var diagnosisDataTypes = dataTypes.Where(x => x.NameAttr.Contains("status"));

            foreach (var ioDataType in ioDataTypes)
            {
                var tag = this.CreateTag(ioDataType);
                tags.Add(tag);

                if (ioDataType.MemberExportDataXml != null)
                {
                    var members = new List<Member>();
                    foreach (var memberElement in ioDataType.MemberExportDataXml)
                    {
                        if (memberElement.DimensionAttr != "0")
                        {
                            members.Add(this.ConvertMemberToArrayMember(memberElement));
                        }
                        else if (memberElement.HiddenAttr != "true") //do not create element for padding
                        {
                            members.Add(ConvertMemberToDataValueMember(memberElement, "0"));
                        }
                    }

                    tag.DataExportDataXml[1].DataStructureExportDataXml.MemberExportDataXml = members;
                }

                tag.DataExportDataXml[0].Content = GenerateL5KData(tag.DataExportDataXml[1].DataStructureExportDataXml, ioDataType);
            }

            if (this._diagnosisStatus != Constants.UseDiagStatus.STATUS_ASM_GLOBAL_DIAG)
            {
                var diagnosisTag = this.CreateDiagnosisTag(diagnosisDataTypes);
                tags.Add(diagnosisTag);
            }

            return tags;
        }

        private ArrayMemberExportData ConvertMemberToArrayMember(MemberExportData member)
        {
            if (!int.TryParse(member.DimensionAttr.Replace("\"", string.Empty), out int dimension))
            {
                return null;
            }

            var arrayMember = new ArrayMemberExportData
                              {
                                  Name = member.NameAttr,
                                  DataTypeAttr = member.DataTypeAttr,
                                  DimensionsAttr = member.DimensionAttr,
                                  RadixAttr = member.RadixAttr,
                                  ElementExportDataXml = GenerateEmptyElements(dimension),
                              };
            return arrayMember;
        }

        private DataValueMember ConvertDiagnosisMemberToDataValueMember(MemberExportData member, string value)
        {
            var radix = member.RadixAttr;
            if (member.NameAttr == "global_status")
            {
                radix = Constants.DataElementRadix.Decimal.ToString();
            }

            return new DataValueMember
                   {
                       Name = member.NameAttr,
                       DataType = member.DataTypeAttr,
                       Value = value,
                       Radix = radix,
                   };
        }

        private static DataValueMember ConvertMemberToDataValueMember(MemberExportData member, string value)
        {
            return new DataValueMember
                   {
                       Name = member.NameAttr,
                       DataType = member.DataTypeAttr == "BIT" ? Constants.ParameterDataType.BOOL.ToString() : member.DataTypeAttr,
                       Value = value,
                       // Simple Bool's do not have Radix
                       Radix = member.DataTypeAttr == "BIT" ? null : Constants.DataElementRadix.Decimal.ToString(),
                   };
        }

        private TagExportData CreateDiagnosisTag(IEnumerable<DataTypeExportData> diagnosisDataTypes)
        {
            var tagDatatype = diagnosisDataTypes.ToList().First(x => x.NameAttr == $"{GetDataTypeShortcut()}{Constants.MODULE_NAME}_status");
            var tag = this.CreateTag(tagDatatype);

            DataTypeExportData dtModelmDiag = null;
            if (this._diagnosisStatus == Constants.UseDiagStatus.STATUS_ASM_GLOBAL_AND_MODULE_DIAG)
            {
                dtModelmDiag = diagnosisDataTypes.ToList().First(x => x.NameAttr == "dt_module_status");
            }

            tag.CommentsExportDataXml = CreateGlobalBitsComments().ToList();

            var dataValueMembers = new List<DataValueMember>();
            var structureMembers = new List<StructureMemberExportData>();
            int moduleCounter = 1;

            foreach (var memberExportData in tagDatatype.MemberExportDataXml)
            {
                if (Regex.IsMatch(memberExportData.NameAttr, @"\d+"))
                {
                    var structure = new StructureMemberExportData
                                    {
                                        Name = memberExportData.NameAttr,
                                        DataType = memberExportData.DataTypeAttr,
                                    };

                    var dataValueMembersInsideStructure = new List<DataValueMember>();
                    if (dtModelmDiag != null)
                    {
                        foreach (var moduleMemberExportData in dtModelmDiag.MemberExportDataXml)
                        {
                            string moduleNumerValue = "0";
                            if (moduleMemberExportData.NameAttr == "module_no")
                            {
                                moduleNumerValue = moduleCounter.ToString();
                            }

                            dataValueMembersInsideStructure.Add(this.ConvertDiagnosisMemberToDataValueMember(moduleMemberExportData, moduleNumerValue));
                        }
                    }

                    structure.DataValueMembersXml = dataValueMembersInsideStructure;

                    structureMembers.Add(structure);
                    moduleCounter++;
                }
                else
                {
                    dataValueMembers.Add(this.ConvertDiagnosisMemberToDataValueMember(memberExportData, "0"));
                }
            }

            // Return members from both lists
            tag.DataExportDataXml.Last().DataStructureExportDataXml.MemberExportDataXml = dataValueMembers.Cast<Member>().ToList();
            tag.DataExportDataXml.Last().DataStructureExportDataXml.StructureMembersXml = structureMembers;
            return tag;
        }

        private IEnumerable<CommentsExportData> CreateGlobalBitsComments()
        {
            var comments = new List<CommentsExportData>();
            foreach (var element in Constants.GlobalBitsComments)
            {
                comments.Add(new CommentsExportData
                             {
                                 OperandAttr = $".{Constants.DiagnosisCommentTypes.GLOBAL_STATUS.ToString()}.{element.Key}",
                                 Content = element.Value,
                             });
            }

            if (this._diagnosisStatus == Constants.UseDiagStatus.STATUS_ASM_GLOBAL_AND_MODULE_DIAG)
            {
                int counter = 1;
                foreach (DeviceExportData moduleExportData in _modules)
                {
                    // Assemblies and RockwellModules do not have channels.
                    // That means features like AS-i will not be part of modules' diagnosis status
                    if (moduleExportData.Channels != null)
                    {
                        foreach (var element in Constants.GlobalBitsComments)
                        {
                            if (element.Key != Constants.GlobalBitsComments.First().Key)
                            {
                                comments.Add(new CommentsExportData
                                             {
                                                 OperandAttr = $".{string.Format($"{Constants.DiagnosisCommentTypes.MODULE}_{counter}")}" +
                                                               $".{Constants.DiagnosisCommentTypes.DIAGNOSIS_STATE}.{element.Key}",
                                                 Content = element.Value,
                                             });
                            }
                        }
                    }

                    counter++;
                }
            }

            return comments;
        }

        private TagExportData CreateTag(DataTypeExportData dt)
        {
            var regularMemberTag = new TagExportData
                                   {
                                       NameAttr = dt.NameAttr.Substring(GetDataTypeShortcut().Length, dt.NameAttr.Length - GetDataTypeShortcut().Length),
                                       TagTypeAttr = "Base",
                                       DataTypeAttr = dt.NameAttr,
                                       ConstantAttr = "false",
                                       ExternalAccessAttr = "Read/Write",
                                       DataExportDataXml = new List<DataExportData>
                                                           {
                                                               new DataExportData { FormatAttr = Constants.DataElementFormat.L5K.ToString() },
                                                               new DataExportData
                                                               {
                                                                   FormatAttr = Constants.DataElementFormat.Decorated.ToString(),
                                                                   DataStructureExportDataXml = new DataStructureExportData
                                                                                                {
                                                                                                    DataTypeAttr = dt.NameAttr,
                                                                                                },
                                                               },
                                                           },
                                   };

            string content = "[0,0,0,0";
            if (this._diagnosisStatus == Constants.UseDiagStatus.STATUS_ASM_GLOBAL_AND_MODULE_DIAG)
            {
                foreach (DeviceExportData module in _modules)
                {
                    content += ",[0,0,0,0,0,0]";
                }
            }

            content += "]";
            regularMemberTag.DataExportDataXml.First().Content = content;

            return regularMemberTag;
        }

        private List<DataTypeExportData> WriteDataTypesElement(int padding)
        {
            var exportData = new List<DataTypeExportData>();

            var inputs = this.GenerateMembers(padding, ChannelDirection.In);
            if (inputs.Count > 0)
            {
                var inputDataType = new DataTypeExportData
                                    {
                                        NameAttr = $"{GetDataTypeShortcut()}{Constants.MODULE_NAME}_inputs",
                                        FamilyAttr = Constants.DataElementFamily.NoFamily.ToString(),
                                        ClassAttr = Constants.DataElementClass.User.ToString(),
                                        DescriptionExportDataXml = new DescriptionExportData
                                                                   {
                                                                       Content = $"{Constants.MODULE_NAME} Inputs",
                                                                   },
                                        MemberExportDataXml = inputs,
                                    };
                exportData.Add(inputDataType);
            }

            var outputs = this.GenerateMembers(padding, ChannelDirection.Out);
            if (outputs.Count > 0)
            {
                var outputDataType = new DataTypeExportData
                                     {
                                         NameAttr = $"{GetDataTypeShortcut()}{Constants.MODULE_NAME}_outputs",
                                         FamilyAttr = Constants.DataElementFamily.NoFamily.ToString(),
                                         ClassAttr = Constants.DataElementClass.User.ToString(),
                                         DescriptionExportDataXml = new DescriptionExportData
                                                                    {
                                                                        Content = $"{Constants.MODULE_NAME} Outputs",
                                                                    },
                                         MemberExportDataXml = outputs,
                                     };
                exportData.Add(outputDataType);
            }

            if (this._diagnosisStatus != Constants.UseDiagStatus.STATUS_ASM_GLOBAL_DIAG)
            {
                var diagnosisDataTypes = this.CreateDiagnosisDataTypes();
                exportData.AddRange(diagnosisDataTypes);
            }

            return exportData;
        }

        /// <summary>
        /// Returns 'dt' if MODULE_NAME starts with '_' otherwise 'dt_'.
        /// </summary>
        private static string GetDataTypeShortcut()
        {
            return Constants.MODULE_NAME.StartsWith("_", StringComparison.InvariantCulture) ? "dt" : "dt_";
        }

        private List<DataTypeExportData> CreateDiagnosisDataTypes()
        {
            var exportData = new List<DataTypeExportData>();

            var exportDataTypeMembers = Constants.AssemblyStatusMembers.ToList();

            if (this._diagnosisStatus == Constants.UseDiagStatus.STATUS_ASM_GLOBAL_AND_MODULE_DIAG)
            {
                var moduleStatusDataType = new DataTypeExportData
                                           {
                                               NameAttr = "dt_module_status",
                                               FamilyAttr = Constants.DataElementFamily.NoFamily.ToString(),
                                               ClassAttr = Constants.DataElementClass.User.ToString(),
                                               MemberExportDataXml = GenerateMembers(Constants.ModuleStatusMembers).ToList(),
                                           };
                exportData.Add(moduleStatusDataType);

                int moduleCounter = 1;
                foreach (DeviceExportData _ in _modules)
                {
                    exportDataTypeMembers.Add(new Tuple<string, string, string>($"module_{moduleCounter}",
                                                                                "dt_module_status",
                                                                                Constants.ParameterDataType.NullType.ToString()));
                    moduleCounter++;
                }
            }

            var diagnosisDataTypes = new DataTypeExportData
                                     {
                                         NameAttr = $"{GetDataTypeShortcut()}{Constants.MODULE_NAME}_status",
                                         FamilyAttr = Constants.DataElementFamily.NoFamily.ToString(),
                                         ClassAttr = Constants.DataElementClass.User.ToString(),
                                         MemberExportDataXml = GenerateMembers(exportDataTypeMembers).ToList(),
                                     };

            exportData.Add(diagnosisDataTypes);

            return exportData;
        }

        private static IEnumerable<MemberExportData> GenerateMembers(List<Tuple<string, string, string>> moduleStatusMembers)
        {
            var members = new List<MemberExportData>();

            foreach (var member in moduleStatusMembers)
            {
                members.Add(new MemberExportData
                            {
                                NameAttr = member.Item1,
                                DataTypeAttr = member.Item2,
                                DimensionAttr = "0",
                                RadixAttr = member.Item3,
                                HiddenAttr = "false",
                                ExternalAccessAttr = "Read/Write",
                            });
            }

            return members;
        }

        private List<MemberExportData> GenerateMembers(int padding, ChannelDirection direction)
        {
            var members = new List<MemberExportData>();

            int moduleCounter = 0;
            foreach (DeviceExportData module in _modules)
            {
                moduleCounter++;
                // Assemblies and RockwellModules do not have channels.
                // That means features like AS-i will not be part of modules' diagnosis status
                if (module.Channels != null)
                {
                    int singleCounter = 0;
                    int bitCounter = 0;
                    var moduleMembers = new List<MemberExportData>();
                    int processDataBytes = 0;
                    MemberExportData possibleTarget = null;
                    foreach (var channel in module.Channels.Where(x => x.Direction == direction))
                    {
                        if (channel.DataType == typeof(bool))
                        {
                            if (possibleTarget == null || bitCounter % 8 == 0)
                            {
                                var dataType = GetRockwellDataTypeByAPType(channel.DataType);
                                processDataBytes += dataType.Item2;
                                possibleTarget = new MemberExportData
                                                 {
                                                     NameAttr = Constants.TARGET_NAME + Constants.MODULE_NAME + (members.Count + moduleMembers.Count),
                                                     DataTypeAttr = dataType.Item1,
                                                     DimensionAttr = "0",
                                                     RadixAttr = Constants.DataElementRadix.Decimal.ToString(),
                                                     HiddenAttr = "true",
                                                     ExternalAccessAttr = "Read/Write",
                                                 };
                                moduleMembers.Add(possibleTarget);
                            }

                            moduleMembers.Add(new MemberExportData
                                              {
                                                  NameAttr = $"mod{moduleCounter}_ch{singleCounter}",
                                                  DataTypeAttr = Constants.ParameterDataType.BIT.ToString(),
                                                  DimensionAttr = "0",
                                                  RadixAttr = Constants.DataElementRadix.Decimal.ToString(),
                                                  HiddenAttr = "false",
                                                  TargetAttr = possibleTarget.NameAttr,
                                                  BitNumberAttr = (bitCounter++ % 8).ToString(),
                                                  ExternalAccessAttr = "Read/Write",
                                                  DescriptionExportData = new DescriptionExportData
                                                                          {
                                                                              Content = module.ModuleName + " - " + channel.Name,
                                                                          },
                                              });
                        }
                        else
                        {
                            var dataType = GetRockwellDataTypeByAPType(channel.DataType);
                            int arrayElements = channel.Bits / 8 / dataType.Item2;

                            if (arrayElements == 1)
                            {
                                arrayElements = 0;
                            }

                            if (arrayElements == 2 && dataType.Item2 == 1 && channel.DataType == typeof(byte))
                            {
                                arrayElements = 0;
                                dataType = this.GetRockwellDataTypeByAPType(typeof(ushort));
                            }

                            processDataBytes += dataType.Item2 * Math.Max(arrayElements, 1);
                            moduleMembers.Add(new MemberExportData
                                              {
                                                  NameAttr = $"mod{moduleCounter}_ch{singleCounter}",
                                                  DataTypeAttr = dataType.Item1,
                                                  DimensionAttr = $"{arrayElements}",
                                                  RadixAttr = Constants.DataElementRadix.Decimal.ToString(),
                                                  HiddenAttr = "false",
                                                  ExternalAccessAttr = "Read/Write",
                                                  DescriptionExportData = new DescriptionExportData
                                                                          {
                                                                              Content = module.ModuleName + " - " + channel.Name,
                                                                          },
                                              });
                        }

                        singleCounter++;
                    }

                    FillPaddingForModule(padding, moduleCounter, moduleMembers, processDataBytes);

                    members.AddRange(moduleMembers);
                }
            }

            return members;
        }

        private static void FillPaddingForModule(int padding, int moduleCounter, List<MemberExportData> moduleMembers, int processDataBytes)
        {
            if (moduleMembers.Count == 0)
            {
                return;
            }

            // make sure that bits will be packup to 1 byte if necessary
            var targets = moduleMembers.Where(x => x.NameAttr.Contains(Constants.TARGET_NAME)).ToList();

            foreach (var target in targets)
            {
                var targetCount = moduleMembers.Where(y => y.TargetAttr == target.NameAttr).Count();
                int paddingTotal = 8 - targetCount;

                for (int paddingCounter = 0; paddingCounter < paddingTotal; paddingCounter++)
                {
                    moduleMembers.Add(new MemberExportData
                                      {
                                          NameAttr = $"mod{moduleCounter}_unused{paddingCounter}",
                                          DataTypeAttr = Constants.ParameterDataType.BIT.ToString(),
                                          DimensionAttr = "0",
                                          RadixAttr = Constants.DataElementRadix.Decimal.ToString(),
                                          HiddenAttr = "true",
                                          TargetAttr = target.NameAttr,
                                          BitNumberAttr = (8 - paddingTotal + paddingCounter).ToString(),
                                          ExternalAccessAttr = "Read/Write",
                                      });
                }
            }

            // When full padding (4) is necessary and module has only one input or one output, it is necessary to set the remaining bytes with padding.
            if (padding == 1 || (padding == processDataBytes))
            {
                return;
            }
            else
            {
                int remainingBytes = 0;

                if (padding > processDataBytes)
                {
                    remainingBytes = padding - processDataBytes; 
                }
                else
                {
                    remainingBytes = (padding - processDataBytes % padding) % padding;
                }
                
                for (int i = 0; i < remainingBytes; i++)
                {
                    moduleMembers.Add(new MemberExportData
                                      {
                                          NameAttr = $"mod{moduleCounter}" + $"_padd{i}",
                                          DataTypeAttr = GetConnectionRockwellDataType(1),
                                          DimensionAttr = "0",
                                          RadixAttr = Constants.DataElementRadix.Decimal.ToString(),
                                          HiddenAttr = "true",
                                          ExternalAccessAttr = "Read/Write",
                                      });
                }
            }
        }

        private int WriteConnectionsElement(IList<ConnectionExportData> connections, CommunicationsExportData communications, out bool noInputs, out bool noOutputs, out int primaryInputConnectionSize, out int primaryOutputConnectionSize)
        {
            if (this._modules.Count == 0)
            {
                noInputs = true;
                noOutputs = true;
                primaryInputConnectionSize = 0;
                primaryOutputConnectionSize = 0;
                return -1;
            }

            CalculatePadding(out int padding, out int commMethod, out noInputs, out noOutputs);
            communications.CommMethodAttr = commMethod.ToString(CultureInfo.InvariantCulture);

            primaryInputConnectionSize = this.CalculatePrimaryConnectionLength(padding, ChannelDirection.In);
            primaryOutputConnectionSize = this.CalculatePrimaryConnectionLength(padding, ChannelDirection.Out);

            if (primaryInputConnectionSize > 500 || primaryOutputConnectionSize > 496)
            {
                throw new ConnectionSizeExceededException($"Connection InputSize: {primaryInputConnectionSize}, OutputSize: {primaryOutputConnectionSize}");
            }

            // When device has outputs and no inputs, it is necessary to define a minimum inputConnectionSize (16bit).
            // https://bhnetwork.biz/support/solution/articles/43000333348-setting-up-the-1784-faeth-in-studio-5000-logix-designer
            if (noInputs && !noOutputs)
            {
                primaryInputConnectionSize = 16;
            }

            communications.PrimCxnInputSizeAttr = primaryInputConnectionSize.ToString(CultureInfo.InvariantCulture);

            if (noOutputs)
            {
                communications.PrimCxnOutputSizeAttr = null;
            }
            else
            {
                communications.PrimCxnOutputSizeAttr = primaryOutputConnectionSize.ToString(CultureInfo.InvariantCulture);
            }

            var primary = new ConnectionExportData
            {
                NameAttr = "Standard",
                RPIAttr = "10000",
                TypeAttr = noOutputs ? "Input" : "Output",
                InputCxnPointAttr = GetInputConnectionPoint(padding, noInputs),
                OutputCxnPointAttr = GetOutputConnectionPoint(padding, noOutputs),
                InputSizeAttr = primaryInputConnectionSize.ToString(CultureInfo.InvariantCulture),
                OutputSizeAttr = primaryOutputConnectionSize.ToString(CultureInfo.InvariantCulture),
                EventIDAttr = "0",
                ProgrammaticallySendEventTriggerAttr = "false",
                UnicastAttr = "true",
                InputTagExportDataXml = new InputTagExportData
                                        {
                                            ExternalAccessAttr = "Read/Write",
                                            DataExportDataXml = GetConnectionExportData(padding, primaryInputConnectionSize, ChannelDirection.In),
                                        },
                OutputTagExportTagDataXml = noOutputs ? null : new OutputTagExportData
                                                               {
                                                                   ExternalAccessAttr = "Read/Write",
                                                                   DataExportDataXml = new List<DataExportData>
                                                                                       {
                                                                                           new DataExportData
                                                                                           {
                                                                                               FormatAttr = Constants.DataElementFormat.L5K.ToString(),
                                                                                               Content = GenerateL5KData(padding, primaryOutputConnectionSize)
                                                                                           },
                                                                                           GetConnectionExportData(padding, primaryOutputConnectionSize, ChannelDirection.Out)
                                                                                       },
                                                               },
            };

            connections.Add(primary);

            var status = this.CreateDiagnosisConection(padding, communications);
            connections.Add(status);

            return padding;
        }

        private ConnectionExportData CreateDiagnosisConection(int padding, CommunicationsExportData communications)
        {
            int connectionElements = 12;
            if (this._diagnosisStatus == Constants.UseDiagStatus.STATUS_ASM_GLOBAL_AND_MODULE_DIAG)
            {
                connectionElements += 12 * this._modules.Count;
            }

            communications.SecCxnInputSizeAttr = connectionElements.ToString(CultureInfo.InvariantCulture);
            var status = new ConnectionExportData
            {
                NameAttr = "Status",
                RPIAttr = "10000",
                TypeAttr = "Input",
                InputCxnPointAttr = _diagnosisStatus == Constants.UseDiagStatus.STATUS_ASM_GLOBAL_DIAG ? "130" : "129",
                OutputCxnPointAttr = "254",
                InputSizeAttr = connectionElements.ToString(CultureInfo.InvariantCulture),
                OutputSizeAttr = "0",
                EventIDAttr = "0",
                ProgrammaticallySendEventTriggerAttr = "false",
                UnicastAttr = "true",
                InputTagExportDataXml = new InputTagExportData
                                        {
                                            ExternalAccessAttr = "Read/Write",
                                            DataExportDataXml = GetConnectionExportData(padding, connectionElements, ChannelDirection.Prm),
                                        },
            };

            return status;
        }

        private string GenerateL5KData(int padding, int primaryOutputConnectionSize)
        {
            string l5KFormat = "[[";
            if (primaryOutputConnectionSize >= 1)
            {
                l5KFormat += "0";
            }

            for (int i = 1; i < (primaryOutputConnectionSize / padding); i++)
            {
                l5KFormat = l5KFormat + ",0";
            }

            l5KFormat = l5KFormat + "]]";

            return l5KFormat;
        }

        private static string GenerateL5KData(DataStructureExportData structure, DataTypeExportData dataType)
        {
            if (structure == null)
            {
                return $"[]";
            }

            string l5KFormat = "[";
            foreach (var memberExportData in dataType.MemberExportDataXml)
            {
                if (memberExportData.DataTypeAttr == "INT"
                    || memberExportData.DataTypeAttr == "SINT"
                    || memberExportData.DataTypeAttr == "DINT")
                {
                    int dimension = int.Parse(memberExportData.DimensionAttr);
                    if (dimension == 0)
                    {
                        l5KFormat += "0,";
                    }
                    else
                    {
                        l5KFormat += "[";
                        for (int j = 0; j < dimension; j++)
                        {
                            if (j == dimension - 1)
                            {
                                l5KFormat += "0";
                            }
                            else
                            {
                                l5KFormat += "0,";
                            }
                        }

                        l5KFormat += "],";
                    }
                }
            }

            if (l5KFormat.Last().ToString() == ",")
            {
                l5KFormat = l5KFormat.Substring(0, l5KFormat.Length - 1);
            }

            l5KFormat = l5KFormat + "]";

            return l5KFormat;
        }

        private static DataExportData GetConnectionExportData(int padding, int connectionSize, ChannelDirection direction)
        {
            string dataType;

            switch (direction)
            {
                case ChannelDirection.In:
                    dataType = "AB:ETHERNET_MODULE_{0}_{1}Bytes:I:0";
                    break;
                case ChannelDirection.Out:
                    dataType = "AB:ETHERNET_MODULE_{0}_{1}Bytes:O:0";
                    break;
                case ChannelDirection.Prm:
                    dataType = "AB:ETHERNET_MODULE_{0}_{1}Bytes:S:0";
                    break;
                default:
                    throw new InvalidOperationException();
            }

            var data = new DataExportData
                       {
                           FormatAttr = Constants.DataElementFormat.Decorated.ToString(),
                           DataStructureExportDataXml = new DataStructureExportData
                                                        {
                                                            DataTypeAttr = string.Format(dataType, GetConnectionRockwellDataType(padding), connectionSize),

                                                            MemberExportDataXml = new List<Member>
                                                                                  {
                                                                                      new ArrayMemberExportData
                                                                                      {
                                                                                          Name = "Data",
                                                                                          DataTypeAttr = GetConnectionRockwellDataType(padding),
                                                                                          RadixAttr = Constants.DataElementRadix.Decimal.ToString(),
                                                                                          DimensionsAttr = (connectionSize / padding).ToString(CultureInfo.InvariantCulture),
                                                                                          ElementExportDataXml = GenerateEmptyElements(connectionSize / padding),
                                                                                      },
                                                                                  },
                                                        },
                       };
            return data;
        }

        private static List<ArrayMemberElementExportData> GenerateEmptyElements(int count)
        {
            var elements = new List<ArrayMemberElementExportData>();
            for (int i = 0; i < count; i++)
            {
                elements.Add(new ArrayMemberElementExportData
                             {
                                 IndexAttr = $"[{i.ToString()}]",
                                 ValueAttr = "0",
                             });
            }

            return elements;
        }

        private static string GetInputConnectionPoint(int padding, bool noInputs)
        {
            if (noInputs)
            {
                return "110";
            }

            switch (padding)
            {
                case 1:
                    return "100";
                case 2:
                    return "102";
                default:
                    return "104";
            }
        }

        private static string GetOutputConnectionPoint(int padding, bool noOutputs)
        {
            if (noOutputs)
            {
                return "254";
            }

            switch (padding)
            {
                case 1:
                    return "101";
                case 2:
                    return "103";
                default:
                    return "105";
            }
        }

        private int CalculatePrimaryConnectionLength(int padding, ChannelDirection direction)
        {
            int totalByteCount = 0;
            foreach (var module in this._modules)
            {
                if (module.Channels != null)
                {
                    var channels = module.Channels.Where(x => x.Direction == direction).ToList();
                    int result = 0;
                    if (channels.Count == 0)
                    {
                        result = 0;
                    }
                    else
                    {
                        int bitCount = 0;
                        foreach (var moduleChannelExportData in channels)
                        {
                            bitCount += moduleChannelExportData.Bits;
                        }

                        // min. required 1 word (16bits) by CSP
                        if (bitCount <= padding * 8)
                        {
                            result = 1;
                        }
                        else
                        {
                            result = bitCount / (padding * 8);
                            if ((bitCount % (padding * 8)) > 0)
                            {
                                result++;
                            }
                        }
                    }

                    totalByteCount += result;
                }
            }

            return totalByteCount * padding;
        }

        private void CalculatePadding(out int padding, out int comm_method, out bool no_inputs, out bool no_outputs)
        {
            int inputs = 0;
            int outputs = 0;
            no_inputs = false;
            no_outputs = false;

            foreach (var module in this._modules)
            {
                if (module.Channels != null)
                {
                    foreach (var channel in module.Channels)
                    {
                        if (channel.Direction == ChannelDirection.In)
                        {
                            DetermineNextBiggestPadding(ref inputs, channel);
                        }
                        else if (channel.Direction == ChannelDirection.Out)
                        {
                            DetermineNextBiggestPadding(ref outputs, channel);
                        }
                        else
                        {
                            throw new NotImplementedException();
                        }
                    }
                }
            }

            if (inputs == 0)
            {
                no_inputs = true;
            }

            if (outputs == 0)
            {
                no_outputs = true;
            }

            if (no_outputs & no_inputs)
            {
                comm_method = Constants.CommMethods.COMM_METHOD_INPUT_1BYTE_OUTPUT_1BYTE.GetHashCode();
                padding = 1;
                return;
            }

            if (this._diagnosisStatus == Constants.UseDiagStatus.STATUS_ASM_GLOBAL_AND_MODULE_DIAG)
            {
                if (inputs == 4 || outputs == 4)
                {
                    if (no_outputs && !no_inputs)
                    {
                        comm_method = Constants.CommMethods.COMM_METHOD_INPUT_4BYTE_MULTICAST_4BYTE_ASSEMBLY_GlOBAL_AND_MODULE_DIAG.GetHashCode();
                    }
                    else
                    {
                        comm_method = Constants.CommMethods.COMM_METHOD_INPUT_OUTPUT_4BYTE_MULTICAST_4BYTE_ASSEMBLY_GlOBAL_AND_MODULE_DIAG.GetHashCode();
                    }

                    padding = 4;
                    return;
                }

                if (inputs == 2 || outputs == 2)
                {
                    if (no_outputs && !no_inputs)
                    {
                        comm_method = Constants.CommMethods.COMM_METHOD_INPUT_2BYTE_MULTICAST_2BYTE_ASSEMBLY_GlOBAL_AND_MODULE_DIAG.GetHashCode();
                    }
                    else
                    {
                        comm_method = Constants.CommMethods.COMM_METHOD_INPUT_OUTPUT_2BYTE_MULTICAST_2BYTE_ASSEMBLY_GlOBAL_AND_MODULE_DIAG.GetHashCode();
                    }

                    padding = 2;
                    return;
                }

                if (no_outputs && !no_inputs)
                {
                    comm_method = Constants.CommMethods.COMM_METHOD_INPUT_1BYTE_MULTICAST_1BYTE_ASSEMBLY_GlOBAL_AND_MODULE_DIAG.GetHashCode();
                }
                else
                {
                    comm_method = Constants.CommMethods.COMM_METHOD_INPUT_OUTPUT_1BYTE_MULTICAST_1BYTE_ASSEMBLY_GlOBAL_AND_MODULE_DIAG.GetHashCode();
                }

                padding = 1;
                return;
            }

            if (inputs == 4 || outputs == 4)
            {
                if (no_outputs && !no_inputs)
                {
                    comm_method = Constants.CommMethods.COMM_METHOD_INPUT_4BYTE_MULTICAST_4BYTE_ASSEMBLY.GetHashCode();
                }
                else
                {
                    comm_method = Constants.CommMethods.COMM_METHOD_INPUT_OUTPUT_4BYTE.GetHashCode();
                }

                padding = 4;
                return;
            }

            if (inputs == 2 || outputs == 2)
            {
                if (no_outputs && !no_inputs)
                {
                    comm_method = Constants.CommMethods.COMM_METHOD_INPUT_2BYTE_MULTICAST_2BYTE_ASSEMBLY.GetHashCode();
                }
                else
                {
                    comm_method = Constants.CommMethods.COMM_METHOD_INPUT_OUTPUT_2BYTE.GetHashCode();
                }

                padding = 2;
                return;
            }

            if (no_outputs && !no_inputs)
            {
                comm_method = Constants.CommMethods.COMM_METHOD_INPUT_1BYTE_MULTICAST_1BYTE_ASSEMBLY.GetHashCode();
            }
            else
            {
                comm_method = Constants.CommMethods.COMM_METHOD_INPUT_OUTPUT_1BYTE.GetHashCode();
            }

            padding = 1;
        }

        private Tuple<string, int> GetRockwellDataTypeByAPType(Type dataType)
        {
            // AP for bool => SINT
            if (dataType == typeof(bool) || dataType == typeof(byte))
            {
                return new Tuple<string, int>("SINT", sizeof(sbyte));
            }

            if (dataType == typeof(short) || dataType == typeof(ushort))
            {
                return new Tuple<string, int>("INT", sizeof(short));
            }

            return new Tuple<string, int>("DINT", sizeof(int));
        }

        private static string GetConnectionRockwellDataType(int padding)
        {
            switch (padding)
            {
                case 1:
                    return "SINT";
                case 2:
                    return "INT";
                case 4:
                    return "DINT";
                default:
                    throw new InvalidOperationException();
            }
        }

        private static void DetermineNextBiggestPadding(ref int padding, ChannelExportData channel)
        {
            if (channel.DataType == typeof(bool))
            {
                if (padding < 1)
                {
                    padding = 1;
                    return;
                }
            }
            else if (channel.DataType == typeof(byte))
            {
                if (channel.Bits / 8 == 1)
                {
                    if (padding < 1)
                    {
                        padding = 1;
                        return;
                    }
                }
                else if (channel.Bits / 8 == 2)
                {
                    if (padding < 2)
                    {
                        padding = 2;
                        return;
                    }
                }
                else if (channel.Bits / 8 > 2)
                {
                    if (padding < 4)
                    {
                        padding = 4;
                        return;
                    }
                }
                else
                {
                    throw new InvalidProgramException();
                }
            }
            else if (channel.DataType == typeof(short) || channel.DataType == typeof(ushort))
            {
                if (IsArray(channel, 2))
                {
                    if (padding < 4)
                    {
                        padding = 4;
                        return;
                    }
                }
                else
                {
                    if (padding < 2)
                    {
                        padding = 2;
                        return;
                    }
                }
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        private static bool IsArray(ChannelExportData channel, int sizeOfTypeInByte)
        {
            return (channel.Bits / 8 / sizeOfTypeInByte) > 1;
        }

        private static void WriteL5KDataElementLargeFormatMessage(DataExportData l5xFormat)
        {
            var result =
                $"[{4.ToString(CultureInfo.InvariantCulture)},{140.ToString(CultureInfo.InvariantCulture)},[";
            int tabCounter = Constants.DefaultByteArrayElements.Count + 14;
            for (int i = 0; i < 400; i++)
            {
                result = result + 0.ToString() + ",";
                if (tabCounter % 81 == 0)
                {
                    result += "\r\n\t\t\t\t\t";
                }

                tabCounter++;
            }

            result = result.Remove(result.Length - 1);
            result += "]]";

            l5xFormat.Content = result;
        }

        private static void WriteL5KDataElement(IList<ByteExportData> startupParameter, DataExportData l5xFormat,
                                                bool is400BytesConfigData = true, bool isConfigData = true)
        {
            if (is400BytesConfigData && !isConfigData)
            {
                throw new InvalidProgramException("400 bytes data must include default elements");
            }

            string result;

            if (is400BytesConfigData)
            {
                result =
                    $"[{(startupParameter.Count + Constants.DefaultByteArrayElements.Count + 4).ToString(CultureInfo.InvariantCulture)},{140.ToString(CultureInfo.InvariantCulture)},[";
            }
            else
            {
                result = "[";
            }

            int tabCounter;

            if (isConfigData)
            {
                foreach (var element in Constants.DefaultByteArrayElements)
                {
                    byte[] bytes = Helper.ConvertValueToBytes(Convert.ToInt32(element.ValueAttr.Replace("16#", string.Empty), 16));
                    result = result + ((sbyte)bytes[0]).ToString() + ",";
                }

                tabCounter = Constants.DefaultByteArrayElements.Count + 14;
            }
            else
            {
                tabCounter = 14;
            }

            int counter;
            if (is400BytesConfigData)
            {
                counter = 400 - Constants.DefaultByteArrayElements.Count;
            }
            else
            {
                counter = startupParameter.Count;
            }

            for (int i = 0; i < counter; i++)
            {
                if (i < startupParameter.Count)
                {
                    result = result + ((sbyte)startupParameter[i].Value).ToString() + ",";
                }
                else
                {
                    result = result + 0.ToString() + ",";
                }

                if (tabCounter % 81 == 0)
                {
                    result += "\r\n\t\t\t\t\t";
                }

                tabCounter++;
            }

            //remove last ','
            int removeLast = result.LastIndexOf(",");
            result = result.Remove(removeLast);

            if (is400BytesConfigData)
            {
                result += "]]";
            }
            else
            {
                result += "]";
            }

            l5xFormat.Content = result;
        }

        private static CommentsExportData InsertComment(IList<CommentsExportData> list, int commentIndex, int moduleIndex, string moduleName, string comment)
        {
            var result = new CommentsExportData
                         {
                             OperandAttr = $".DATA[{commentIndex}]",
                             Content = $"Module {moduleIndex} ({moduleName}) - {comment}",
                         };

            list.Add(result);
            return result;
        }

        private static void WriteStructureAndCommentsElement(
            Dictionary<int, KeyValuePair<string, List<ByteExportData>>> startupParameters, IList<ArrayMemberElementExportData> values,
            IList<CommentsExportData> comments)
        {
            var subModuleStartIndex = Constants.DefaultByteArrayElements.Count;

            foreach (KeyValuePair<int, KeyValuePair<string, List<ByteExportData>>> pair in startupParameters)
            {
                int moduleIndex = pair.Key;
                string moduleName = pair.Value.Key;
                KeyValuePair<string, List<ByteExportData>> byteArrayPair = pair.Value;
                foreach (ByteExportData byteArray in byteArrayPair.Value)
                {
                    values[subModuleStartIndex].ValueAttr = "16#" + byteArray.Value.ToString("x2");

                    if (byteArray is ParameterExportData param)
                    {
                        if (param.IsBitCoded)
                        {
                            InsertComment(comments, subModuleStartIndex, moduleIndex, moduleName, param.Name);

                            foreach (var bit in byteArray.Comments)
                            {
                                var c = InsertComment(comments, subModuleStartIndex, moduleIndex, moduleName, bit.Description);
                                c.OperandAttr += "." + bit.BitPositionWithinByte;
                            }
                        }
                        else
                        {
                            InsertComment(comments, subModuleStartIndex, moduleIndex, moduleName, param.Comments[0].Description);
                        }
                    }
                    else
                    {
                        InsertComment(comments, subModuleStartIndex, moduleIndex, moduleName, byteArray.Comments[0].Description);
                    }

                    subModuleStartIndex++;
                }
            }
        }

        private L5XProjectData CreateDefaultData()
        {
            return new L5XProjectData
                   {
                       SchemaRevisionAttr = "1.0",
                       SoftwareRevisionAttr = "20.00",
                       TargetNameAttr = "b",
                       TargetTypeAttr = "Controller",
                       ContainsContextAttr = "false",
                       OwnerAttr = "Zallevia, Zallevia",
                       ExportDateAttr = Helper.GetCurrentDateTimeInRockwellFormat(),
                       ExportOptionsAttr = "NoRawData L5KData DecoratedData ForceProtectedEncoding AllProjDocTrans",
                       ControllerExportData = this.InitControllerNode(),
                   };
        }

        private ControllerExportData InitControllerNode()
        {
            return new ControllerExportData
                   {
                       UseAttr = "Target",
                       NameAttr = "b",
                       ProcessorTypeAttr = "1769-L30ER",
                       MajorRevAttr = "20",
                       MinorRevAttr = "11",
                       TimeSliceAttr = "20",
                       ShareUnusedTimeSliceAttr = "1",
                       ProjectCreationDateAttr = Helper.GetCurrentDateTimeInRockwellFormat(),
                       LastModifiedDateAttr = Helper.GetCurrentDateTimeInRockwellFormat(),
                       SFCExecutionControlAttr = "CurrentActive",
                       SFCRestartPositionAttr = "MostRecent",
                       SFCLastScanAttr = "DontScan",
                       ProjectSNAttr = "16#0000_0000",
                       MatchProjectToControllerAttr = "false",
                       CanUseRPIFromProducerAttr = "false",
                       InhibitAutomaticFirmwareUpdateAttr = "0",
                       RedundancyInfoExportDataXml = new RedundancyInfoExportData
                                                     {
                                                         EnabledAttr = "false",
                                                         KeepTestEditsOnSwitchOverAttr = "false",
                                                         IOMemoryPadPercentageAttr = "90",
                                                         DataTablePadPercentageAttr = "50",
                                                     },
                       SecurityExportDataXml = new SecurityExportData
                                               {
                                                   CodeAttr = "0",
                                                   ChangesToDetectAttr = "16#ffff_ffff_ffff_ffff",
                                               },
                       SafetyInfoExportDataXml = new SafetyInfoExportData(),
                       DataTypesExportDataXml = new List<DataTypeExportData>(),
                       AddOnInstructionDefinitionsExportDataXml = new AddOnInstructionDefinitionsExportData(),
                       TagsExportDataXml = new List<TagExportData>
                                           {
                                               new TagExportData(),
                                           },
                       ProgramsExportDataXml = InitPrograms(),
                       TasksExportDataXml = InitTasks(),
                       CSTExportDataXml = new CSTExportData { MasterIDAttr = "0" },
                       WallClockTimeExportDataXml = new WallClockTimeExportData
                                                    {
                                                        LocalTimeAdjustmentAttr = "0",
                                                        TimeZoneAttr = "0",
                                                    },
                       TrendsExportDataXml = new List<TrendExportData>
                                             {
                                                 new TrendExportData(),
                                             },
                       DataLogsExportDataXml = new List<DataLogExportData>
                                               {
                                                   new DataLogExportData(),
                                               },
                       TimeSynchronizeExportDataXml = new TimeSynchronizeExportData
                                                      {
                                                          Priority1Attr = "128",
                                                          Priority2Attr = "128",
                                                          PTPEnableAttr = "false",
                                                      },
                       EthernetPortsExportDataXml = new List<EthernetPortExportData>
                                                    {
                                                        new EthernetPortExportData { PortAttr = "1", PortEnabledAttr = "true" },
                                                        new EthernetPortExportData { PortAttr = "2", PortEnabledAttr = "true" },
                                                    },
                       EthernetNetworkExportDataXml = new EthernetNetworkExportData
                                                      {
                                                          SupervisorModeEnabledAttr = "false",
                                                          SupervisorPrecedenceAttr = "0",
                                                          BeaconIntervalAttr = "400",
                                                          BeaconTimeoutAttr = "1960",
                                                          VLANIDAttr = "0",
                                                      },
                       ModulesExportDataXml = this.InitModules().ToList(),
                   };
        }

        private static List<ProgramExportData> InitPrograms()
        {
            return new List<ProgramExportData>
                   {
                       new ProgramExportData
                       {
                           NameAttr = "MainProgram",
                           TestEditsAttr = "false",
                           MainRoutineNameAttr = "MainRoutine",
                           DisabledAttr = "false",
                           UseAsFolderAttr = "false",
                           TagsExportDataXml = new List<TagExportData>
                                               {
                                                   new TagExportData(),
                                               },
                       },
                   };
        }

        private static List<TaskExportData> InitTasks()
        {
            var tasks = new List<TaskExportData>
                        {
                            new TaskExportData
                            {
                                NameAttr = "MainTask",
                                TypeAttr = "CONTINUOUS",
                                PriorityAttr = "10",
                                WatchdogAttr = "500",
                                DisableUpdateOutputsAttr = "false",
                                InhibitTaskAttr = "false",
                                ScheduledProgramsExportDataXml = new List<ScheduledProgramsExportData>
                                                                 {
                                                                     new ScheduledProgramsExportData
                                                                     {
                                                                         NameAttr = "MainProgram",
                                                                     },
                                                                 },
                            },
                        };

            return tasks;
        }

        private IEnumerable<ModuleExportData> InitModules()
        {
            var parameterValues = Constants.DefaultByteArrayElements.ToList();

            for (int i = parameterValues.Count; i < 400; i++)
            {
                parameterValues.Add(new ArrayMemberElementExportData
                                    {
                                        IndexAttr = "[" + i + "]",
                                        ValueAttr = "16#00",
                                    });
            }

            var modules = new List<ModuleExportData>
                          {
                              new ModuleExportData
                              {
                                  NameAttr = "Local",
                                  CatalogNumberAttr = "1769-L30ER",
                                  VendorAttr = "1",
                                  ProductTypeAttr = "14",
                                  ProductCodeAttr = "106",
                                  MajorAttr = "30",
                                  MinorAttr = "11",
                                  ParentModuleAttr = "Local",
                                  ParentModPortIdAttr = "1",
                                  InhibitedAttr = "false",
                                  MajorFaultAttr = "true",
                                  EKeyExportDataXml = new EKeyExportData
                                                      {
                                                          StateAttr = "Disabled",
                                                      },
                                  PortsExportDataXml = new List<PortExportData>
                                                       {
                                                           new PortExportData
                                                           {
                                                               IdAttr = "1",
                                                               AddressAttr = "0",
                                                               TypeAttr = "Compact",
                                                               UpstreamAttr = "false",
                                                               BusExportDataXml = new BusExportData
                                                                                  {
                                                                                      SizeAttr = "9",
                                                                                  },
                                                           },
                                                           new PortExportData
                                                           {
                                                               IdAttr = "2",
                                                               TypeAttr = "Ethernet",
                                                               UpstreamAttr = "false",
                                                               BusExportDataXml = new BusExportData
                                                                                  {
                                                                               
                                                                                  },
                                                           },
                                                       },
                              },
                              new ModuleExportData
                              {
                                  NameAttr = Constants.MODULE_NAME,
                                  CatalogNumberAttr = "ETHERNET-MODULE",
                                  VendorAttr = "1",
                                  ProductTypeAttr = "0",
                                  ProductCodeAttr = "18",
                                  MajorAttr = "1",
                                  MinorAttr = "1",
                                  ParentModuleAttr = "Local",
                                  ParentModPortIdAttr = "2",
                                  InhibitedAttr = "false",
                                  MajorFaultAttr = "false",
                                  EKeyExportDataXml = new EKeyExportData
                                                      {
                                                          StateAttr = "Disabled",
                                                      },
                                  PortsExportDataXml = new List<PortExportData>
                                                       {
                                                           new PortExportData
                                                           {
                                                               IdAttr = "2",
                                                               AddressAttr = this._configuration.DeviceIP,
                                                               TypeAttr = "Ethernet",
                                                               UpstreamAttr = "true",
                                                           },
                                                       },
                                  CommunicationsExportDataXml = new CommunicationsExportData
                                                                {
                                                                    ConfigTagExportDataXml = new ConfigTagExportData
                                                                                             {
                                                                                                 ExternalAccessAttr = "Read/Write",
                                                                                                 DataExportDataXml = new List<DataExportData>
                                                                                                                     {
                                                                                                                         new DataExportData { FormatAttr = Constants.DataElementFormat.L5K.ToString() },
                                                                                                                         new DataExportData
                                                                                                                         {
                                                                                                                             FormatAttr = Constants.DataElementFormat.Decorated.ToString(),
                                                                                                                             DataStructureExportDataXml = new DataStructureExportData
                                                                                                                                                          {
                                                                                                                                                              DataTypeAttr = "AB:ETHERNET_MODULE:C:0",
                                                                                                                                                              MemberExportDataXml = new List<Member>
                                                                                                                                                                                    {
                                                                                                                                                                                        new ArrayMemberExportData
                                                                                                                                                                                        {
                                                                                                                                                                                            DataTypeAttr = Constants.ParameterDataType.SINT.ToString(),
                                                                                                                                                                                            Name = "Data",
                                                                                                                                                                                            DimensionsAttr = $"{400.ToString(CultureInfo.InvariantCulture)}",
                                                                                                                                                                                            RadixAttr = Constants.DataElementRadix.Hex.ToString(),
                                                                                                                                                                                            ElementExportDataXml = parameterValues,
                                                                                                                                                                                        },
                                                                                                                                                                                    },
                                                                                                                                                          },
                                                                                                                         },
                                                                                                                     },
                                                                                                 CommentsExportDataXml = Constants.DefaultCommentElements,
                                                                                             },
                                                                    ConnectionsExportDataXml = new List<ConnectionExportData>(),
                                                                },
                              }
                          };

            return modules;
        }
    }
}
