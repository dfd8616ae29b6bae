/*
 * Builds a binary export of EtherCAT startup parameters for CODESYS, with one entry per
 * engineering component mapped to an AP device. SerializeAsync walks the device-component mapping
 * from the injected configuration manager. For each device it selects the startup parameters,
 * orders them by parameter address and turns each into an EcStartupParameterData with a running
 * sub-index, an IEC type name, a bit length and the value text. The result is wrapped in
 * EcStartupParameterDataExport and written with BinaryFormatter through a memory buffer into the
 * caller's stream. Only the AP_I, AP_A and VTUX plugin types are accepted, and deserialization is
 * not offered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Common.Properties;
using Zallevia.Plugin.CPX_AP.Data.Export.CodesysEtherCatStartupParameterization;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.CodesysEtherCatStartupParameterization;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ToolSuite.SDK.Threading;
using IMessenger = Zallevia.Commissioning.Common.Interfaces.Messenger.IMessenger;
using IExternalLogger = Zallevia.Commissioning.Common.Interfaces.Messenger.IExternalLogger;
using System.Runtime.Serialization.Formatters.Binary;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Plugin.CPX_AP.Data.Export.CodesysEtherCatStartupParameterization
{
    public class CodesysEtherCatStartupParameterExportDataSerializer : IDataSerializerExt, INeedMessenger, INeedDeviceComponentConfigurationManager
    {
        #region static fields
        /// <summary>
        /// Maps .NET value types to IEC type names, used for enum base types and for non-string
        /// parameter value types. Looking up any type outside these eight throws
        /// KeyNotFoundException.
        /// </summary>
        private static readonly IDictionary<Type, string> _netIecTypeMap = new Dictionary<Type, string>()
        {
            { typeof(bool), "BOOL" },
            // unsigned integer ("byte" is an alias for "System.Byte")
            { typeof(byte), "USINT" },
            // signed integer ("short" is an alias for "System.Int16")
            { typeof(short), "INT" },
            // unsigned integer ("ushort" is an alias for "System.UInt16")
            { typeof(ushort), "UINT" },
            // signed integer ("int" is an alias for "System.Int32")
            { typeof(int), "DINT" },
            // unsigned integer ("uint" is an alias for "System.UInt32")
            { typeof(uint), "UDINT" },
            // signed integer ("long" is an alias for "System.Int64")
            { typeof(long), "LINT" },
            // unsigned integer ("ulong" is an alias for "System.UInt64")
            { typeof(ulong), "ULINT" }
        };
        /// <summary>
        /// Prefix that IsStringDataType uses to recognise string type names.
        /// </summary>
        private const string Iec_DataType_String = "STRING";
        #endregion
        public bool CanDeserialize(ApPluginType pluginType, [NotNull]SerializationDescriptor descriptor)
        {
            return false;
        }

        public bool CanSerialize(ApPluginType pluginType, SerializationDescriptor descriptor)
        {
            // The plugin type is checked before the descriptor, so an unsupported plugin type
            // returns false even with a valid descriptor.
            if (pluginType != ApPluginType.AP_I && pluginType != ApPluginType.AP_A && pluginType != ApPluginType.VTUX)
                return false;
            if (descriptor == null)
                return false;
            return this.GetSupportedFormats(pluginType, descriptor.TypeName).Any<string>() && this.GetSupportedTypes(pluginType, descriptor.Format).Any<string>();
        }

        public Task DeserializeAsync(ApPluginType pluginType, Stream dataStream, SerializationDescriptor descriptor, IProgress<SerializationProgress> progress = null, CancellationToken cancellationToken = default)
        {
            throw new NotImplementedException();
        }

        public string[] GetSupportedFormats(ApPluginType pluginType, string typeName = null)
        {
            // The type name is a plain literal, and it must stay equal to the ones in
            // GetSupportedTypes and SerializeAsync for CanSerialize to pass.
            if (typeName == "EcStartupParameterDataExport")
                return new string[1] { "binary, .NET binary serialization" };
            
            return new string[0];
        }

        public string[] GetSupportedTypes(ApPluginType pluginType, string format = null)
        {
            // A null format counts as a match, so only the TypeName really decides support when
            // Format is unset.
            if (format == null || format == "binary, .NET binary serialization")
                return new string[1] { "EcStartupParameterDataExport" };
            
            return new string[0];
        }

        public async Task SerializeAsync(
            ApPluginType pluginType,
            string ipAddress,
            Stream dataStream,
            [NotNull] SerializationDescriptor descriptor,
            IProgress<SerializationProgress> progress = null,
            CancellationToken cancellationToken = default)
        {
            if (descriptor == null)
                throw new ArgumentNullException(nameof (descriptor));
            
            if (!this.CanSerialize(pluginType, descriptor))
                throw new Exception("Serialization is not possible.");
            
            await TaskContext.ToThreadPool();

            if (descriptor.TypeName == "EcStartupParameterDataExport")
            {
                var dataExportList = new List<EngineeringComponentEcStartupParameterData>();

                // Each key/value pair of the mapping becomes one export entry, in the order in
                // which the mapping enumerates.
                foreach (var dataPair in DeviceComponentConfigurationManager.Value.DeviceComponentMapping)
                {
                    var engineeringComponent = dataPair.Key;
                    var apDevice = dataPair.Value;

                    var data = new EngineeringComponentEcStartupParameterData()
                    {
                        EngineeringComponentId = engineeringComponent.Id
                    };
                    var startupParameters = GetOrderedStartupParameters(apDevice.GetDeviceParameters(null));

                    // The sub-index restarts at 1 for every component and grows by one per
                    // parameter in address order, so three startup parameters get 1, 2 and 3.
                    uint subIndex = 1;
                    var exportParameters = new List<EcStartupParameterData>();
                    foreach (var startupParameter in startupParameters)
                    {
                        var exportParameter = CreateStartupParameterData(startupParameter, subIndex);
                        exportParameters.Add(exportParameter);

                        subIndex += 1;
                    }

                    data.Data = exportParameters.ToArray();
                    
                    dataExportList.Add(data);
                }

                var dataExport = new EcStartupParameterDataExport()
                {
                    Data = dataExportList.ToArray()
                };

                // The whole export is formatted into a buffer first, then rewound and copied
                // synchronously. The caller's stream is written from its current position and is
                // not rewound.
                using (var ms = new MemoryStream())
                {
                    var binaryFormatter = new BinaryFormatter();
                    binaryFormatter.Serialize(ms, dataExport);

                    ms.Position = 0;
                    ms.CopyTo(dataStream);
                }
                
                return;
            }

            throw new NotImplementedException($"Unsupported export type: {descriptor.TypeName}");
        }

        internal static EcStartupParameterData CreateStartupParameterData(IParameter startupParameter, uint subIndex)
        {
            // Name, description, type, bit length and value come straight from the parameter. The
            // channel suffix, enum value and default are added below only when they apply.
            var exportParameter = new EcStartupParameterData
            {
                Name = startupParameter.Name.Value,
                Description = startupParameter.Description.Value,
                DataType = GetIecDataType(startupParameter),
                IsEnumType = startupParameter.DataTypeDefinition is IEnumDataTypeDefinition,
                IsArray = startupParameter.IsArrayParameter(),
                BitLength = GetEtherCatStartupParameterBitLength(startupParameter),
                Value = startupParameter.BindableValueText,
                SubIndex = subIndex,
                Transition = "PS" // PS means during PreOP to SafeOP
            };

            // The channel instance is appended so that the same parameter on several channels gets
            // distinct names, for example "Mode - Port {2}". The cast requires channel parameters
            // to carry an APDDChannelParameterGroupComponentAddress, or it throws
            // InvalidCastException.
            if (startupParameter.IsChannelParameter())
            {
                var channel = ((APDDChannelParameterGroupComponentAddress)startupParameter.ComponentAddress).ChannelInstance;
                exportParameter.Name = $"{exportParameter.Name} - Port {{{channel}}}";
            }
                
            // Enum parameters also export the selected entry, with its name localized in
            // CurrentCulture and its index converted to uint.
            if (exportParameter.IsEnumType)
            {
                var enumValue = startupParameter.GetAs<EnumEntry>();
                exportParameter.EnumValue = new EnumerationValue
                {
                    Text = enumValue.Name.GetValue(System.Globalization.CultureInfo.CurrentCulture),
                    Value = (uint)enumValue.Index
                };
            }

            // DefaultValue stays unset when the parameter has no object default.
            if (startupParameter.ObjectDefault != null)
            {
                exportParameter.DefaultValue = startupParameter.DefaultText;
            }

            return exportParameter;
        }

        private IEnumerable<IParameter> GetOrderedStartupParameters(IEnumerable<IParameter> variantParameters)
        {
            // ToList materializes the filtered, address-sorted list, so the Any check and the
            // returned sequence do not run the query twice.
            var addressBasedOrder = variantParameters.Where(p => p.ParameterDefinition.GetIsStartupParameter()).OrderBy(x => x.ParameterAddress).ToList();

            // Array parameters only cause an error log entry. They are still returned and
            // exported, and Messenger must be set for this branch to run without a null reference.
            if (addressBasedOrder.Any(x => x.IsArrayParameter()))
            {
                var message = "CODESYS EC startup parameterization is not supported for array parameters yet";

                DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() =>
                {
                });
                Messenger.Logger?.Error(message);
            }

            return addressBasedOrder;
        }

        /// <summary>
        /// Enums win first and take the IEC name of their base type. Strings become STRING(n).
        /// Other types take their mapped name and are wrapped in an ARRAY when GetArraySize is
        /// positive, so an array of 10 ushort values gives "ARRAY [0..9] OF UINT".
        /// </summary>
        private static string GetIecDataType(IParameter parameter)
        {
            if (parameter.DataTypeDefinition is IEnumDataTypeDefinition enumType)
            {
                return _netIecTypeMap[enumType.EnumEntryBaseDataTypeDefinition.Type];
            }

            // Strings must be converted into a fitting string type
            if (parameter.ValueType == typeof(string))
            {
                // A missing or zero maximum length becomes 1, so null gives "STRING(1)" and 32
                // gives "STRING(32)".
                var stringSize = Math.Max(parameter.MaxStringLength ?? 1u, 1u);
                return GetIecStringDataType(stringSize);
            }

            var arraySize = GetArraySize(parameter);
            
            var dataType = _netIecTypeMap[parameter.ValueType];

            if (arraySize > 0)
            {
                return GetIecArrayType(dataType, arraySize);
            }

            return dataType;
        }

        private static string GetIecArrayType(string dataType, int arraySize)
        {
            // The size of the array must be an absolute value for IEC (e.g. "10")
            // [0..20] = 21 elements, starting from 0 to 20
            // Yes, this is different from the usual descriptions of the ARRAY index
            return $"ARRAY [0..{arraySize - 1}] OF {dataType}";
        }

        /// <summary>
        /// Returns the item count from the array definition, or 0 for non-array parameters and
        /// arrays without a count. Callers treat 0 as a scalar.
        /// </summary>
        private static int GetArraySize(IParameter parameter)
        {
            if (parameter.IsArrayParameter()) // The parameter either has an array definition
            {
                var arrayDefinition = parameter.ParameterDefinition.GetArrayDefinition();

                var itemCount = arrayDefinition.Item2;
                if (itemCount != null)
                    return (int)itemCount.Value;
            }

            return 0;
        }

        /// <summary>
        /// The checks run in order. A BitCount that differs from ByteCount times 8 wins, so a
        /// 1-byte type with BitCount 1 gives 1. Next, strings use maximum length times 8, so 20
        /// gives 160. Arrays use ByteCount times 8 times items, so 2 bytes and 10 items give 160.
        /// Everything else gives ByteCount times 8.
        /// </summary>
        private static uint GetEtherCatStartupParameterBitLength(IParameter parameter)
        {
            var apddDataTypeName = parameter.DataTypeDefinition.ByteCount;

            // Normal data types always have a bit count of 8 per byte
            if (apddDataTypeName * 8 != parameter.DataTypeDefinition.BitCount)
            {
                return parameter.DataTypeDefinition.BitCount;
            }

            // Strings use the size of their count value to define their bit length
            if (parameter.ValueType == typeof(string))
            {
                // As in GetIecDataType, a missing or zero maximum length counts as 1, which gives
                // 8 bits.
                var maxStringLength = Math.Max(parameter.MaxStringLength ?? 1u, 1u) * 8u;

                return (uint)maxStringLength;
            }

            if (parameter.IsArrayParameter())
                return (uint)(parameter.DataTypeDefinition.ByteCount * 8 * GetArraySize(parameter));

            if (parameter.DataTypeDefinition is IEnumDataTypeDefinition dataTypeDefinition)
                return dataTypeDefinition.ByteCount * 8;

            return parameter.DataTypeDefinition.ByteCount * 8;
        }

        /// <summary>
        /// Works on APDD type names. A positive relevantBits wins outright, while a null
        /// relevantBits compares false and falls through. A positive arraySize multiplies the
        /// element width, so ("UINT16", 4) gives 64. Otherwise fixed names map to their widths and
        /// STRING_n names give 8 times n. Any other name throws NotSupportedException.
        /// </summary>
        private static uint GetEtherCatStartupParameterBitLength(string apddDataTypeName, int arraySize = 0, uint? relevantBits = 0)
        {
            if (relevantBits > 0)
                return relevantBits.Value;

            if (arraySize > 0)
            {
                return (uint)(GetEtherCatStartupParameterBitLength(apddDataTypeName) * arraySize);
            }
            
            switch (apddDataTypeName)
            {
                case "BOOL":
                    return 1;
                case "BIT":
                    return 1;
                case "CHAR":
                    return 8;
                case "UINT8":
                    return 8;
                case "INT8":
                    return 8;
                case "UINT16":
                    return 16;
                case "INT16":
                    return 16;
                case "UINT32":
                    return 32;
                case "INT32":
                    return 32;
                case "UINT64":
                    return 64;
                case "INT64":
                    return 64;
                default:

                    if (IsStringDataType(apddDataTypeName))
                    {
                        // Takes the text after the first underscore, so "STRING_16" gives 16 and
                        // 128 bits. A STRING name without an underscore throws
                        // IndexOutOfRangeException, and a non-numeric length throws
                        // FormatException.
                        var stringSize = Convert.ToInt32(apddDataTypeName.Split('_')[1]);
                        return (uint)(8 * stringSize);
                    }

                    throw new NotSupportedException("Unsupported data type: " + apddDataTypeName);
            }
        }

        private static bool IsStringDataType(string appdDataTypeName)
        {
            // This is a prefix test, so both "STRING" and "STRING_16" match.
            return appdDataTypeName.StartsWith(Iec_DataType_String);
        }

        /// <summary>
        /// Returns the IEC datatype for a specific string with the defined length.
        /// </summary>
        /// <param name="stringSize"></param>
        /// <returns></returns>
        private static string GetIecStringDataType(uint stringSize)
        {
            return GetIecStringDataType(stringSize.ToString());
        }

        /// <summary>
        /// Returns the IEC datatype for a specific string with the defined length.
        /// </summary>
        /// <param name="stringSize"></param>
        /// <returns></returns>
        private static string GetIecStringDataType(string stringSize)
        {
            // Produces the IEC form with the length in parentheses, for example "STRING(32)",
            // unlike the APDD "STRING_n" names parsed above.
            return "STRING(" + stringSize + ")";
        }

        /// <summary>
        /// Used only to log the array-parameter error in GetOrderedStartupParameters.
        /// </summary>
        public IMessenger Messenger { get; set; }
        /// <summary>
        /// Its Value is read on each SerializeAsync call, so it must be set before serializing.
        /// </summary>
        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }
    }

}
