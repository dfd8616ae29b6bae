using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace CmmtAs.Tests
{
    /// <summary>
    /// A CMMT-AS device description (DeviceEngP XML, XSD 0.10) that the tests write: a few of the parameters and enums
    /// the device-description constants (051) name, with the data type names of their addresses. The description is
    /// written as the archive "DeviceEngP.7z" beside 051's assembly, where 051's Description reads it, under the file
    /// name 051's FileMetaInfos gives the device; the drive stand-in serves the same XML.
    /// </summary>
    internal static class CmmtAsDescription
    {
        public const string NocCode = "CMMT-AS-C2-3A-PN-S1";
        public const string FileName = "5340814_CMMT-AS-C2-3A-PN-S1.xml";
        public const string FirmwareVersion = "18.0.3.54";
        public const ushort NocCodeLength = 20;

        internal sealed class Parameter
        {
            public ParameterAddress Address;
            public string Name;
            public string Default;
            public bool Writeable = true;
            public uint ArraySize;
            public string Minimum;
            public string Maximum;
        }

        /// <summary>The parameters of the description.</summary>
        public static readonly Parameter[] Parameters =
        {
            new Parameter { Address = ParameterAddresses.P0_71_0_0, Name = "NocCode", Default = NocCode, Writeable = false, ArraySize = NocCodeLength },
            new Parameter { Address = ParameterAddresses.P1_1150_0_0, Name = "ActiveUserUnit", Default = Enumerations.UserUnit.USER_UNIT_METER_PS_PS2_PS3.Name, Writeable = false },
            new Parameter { Address = ParameterAddresses.P1_1151_0_0, Name = "NextUserUnit", Default = Enumerations.UserUnit.USER_UNIT_METER_PS_PS2_PS3.Name },
            new Parameter { Address = ParameterAddresses.P1_1242_0_0, Name = "GearRatioMotorSide", Default = "1" },
            new Parameter { Address = ParameterAddresses.P1_1243_0_0, Name = "GearRatioDrivingShaft", Default = "1" },
            new Parameter { Address = ParameterAddresses.P1_1194_0_0, Name = "FeedNumerator", Default = "1" },
            new Parameter { Address = ParameterAddresses.P1_1195_0_0, Name = "FeedDenominator", Default = "1" },
            new Parameter { Address = ParameterAddresses.P1_224_0_0, Name = "VelocityIntegralTime", Default = "0.01", Minimum = "0", Maximum = "10" },
            new Parameter { Address = ParameterAddresses.P1_225_0_0, Name = "VelocityGain", Default = "0.5", Minimum = "0", Maximum = "100" },
            new Parameter { Address = ParameterAddresses.P1_86_0_0, Name = "ActualVelocity", Default = "0", Writeable = false },
            new Parameter { Address = ParameterAddresses.P1_976_0_0, Name = "FrictionVelocity", Default = "0", ArraySize = 3 },
            new Parameter { Address = ParameterAddresses.P1_977_0_0, Name = "FrictionTorque", Default = "0", ArraySize = 3 },
            new Parameter { Address = ParameterAddresses.P0_5500_0_0, Name = "TraceChannelActive", Default = "false", ArraySize = 4 },
            new Parameter { Address = ParameterAddresses.P0_5501_0_0, Name = "TraceChannelAxis", Default = "0", ArraySize = 4 },
            new Parameter { Address = ParameterAddresses.P0_5502_0_0, Name = "TraceChannelId", Default = "0", ArraySize = 4 },
            new Parameter { Address = ParameterAddresses.P0_5503_0_0, Name = "TraceChannelIndexer", Default = "0", ArraySize = 4 },
            new Parameter { Address = ParameterAddresses.P0_5504_0_0, Name = "TraceChannelListIndexer", Default = "0", ArraySize = 4 },
#if DRIVE_CONFIGURATION
            // the drive chain's parameters that the logic's drive components (053) bind and a motor or axis apply writes
            new Parameter { Address = ParameterAddresses.P0_70_0_0, Name = "ServoDriveId", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_7184_0_0, Name = "MotorId", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_7182_0_0, Name = "MotorIdentCode", Default = "", ArraySize = 64 },
            new Parameter { Address = ParameterAddresses.P1_7117_0_0, Name = "MotorRatedCurrent", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_7120_0_0, Name = "MotorMaxCurrent", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_71424_0_0, Name = "MotorStandstillCurrent", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_71421_0_0, Name = "MotorRatedVoltage", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_7123_0_0, Name = "MotorMaxRevolutions", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_7126_0_0, Name = "MotorRatedVelocity", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_7135_0_0, Name = "MotorTorqueConstant", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_7132_0_0, Name = "MotorResistance", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_7129_0_0, Name = "MotorInductance", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_7111_0_0, Name = "MotorRotorInertia", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_718_0_0, Name = "MotorPolePairs", Default = "1" },
            new Parameter { Address = ParameterAddresses.P1_668_0_0, Name = "ZeroAngleDetection", Default = Enumerations.ZADMode.ZAD_AUTOMATIC.Name },
            new Parameter { Address = ParameterAddresses.P1_71432_0_0, Name = "MotorType", Default = Enumerations.MotorType.Definition.EnumPossibilities.First().Name },
            new Parameter { Address = ParameterAddresses.P0_11616_0_0, Name = "EncoderProtocol", Default = Enumerations.ENCC_EncoderTypes.ENCC_None.Name },
            new Parameter { Address = ParameterAddresses.P1_7159_0_0, Name = "BrakeAvailable", Default = "false" },
            new Parameter { Address = ParameterAddresses.P1_7153_0_0, Name = "TemperatureSensorType", Default = Enumerations.TemperatureSensorType.TEMPSENSOR_TYPE_NOT_CONNECTED.Name },
            new Parameter { Address = ParameterAddresses.P1_7156_0_0, Name = "TemperatureSensorCharacteristic", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_7165_0_0, Name = "BrakeClosingDelay", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_7162_0_0, Name = "BrakeOpeningDelay", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_7144_0_0, Name = "MotorThermalTimeConstant", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_1206_0_0, Name = "MotorCableLength", Default = "0" },
            new Parameter { Address = ParameterAddresses.P0_103805_0_0, Name = "MultiturnSupport", Default = "false" },
            new Parameter { Address = ParameterAddresses.P1_1191_0_0, Name = "AxisId", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_1192_0_0, Name = "AxisIdentCode", Default = "", ArraySize = 64 },
            new Parameter { Address = ParameterAddresses.P1_1197_0_0, Name = "AxisSetup", Default = Enumerations.AxisSetup.AS_SingleAxis.Name },
            new Parameter { Address = ParameterAddresses.P1_2424_0_0, Name = "Unlimited", Default = "false" },
            new Parameter { Address = ParameterAddresses.P1_1199_0_0, Name = "AxisMaximumTorque", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_1196_0_0, Name = "WorkingStroke", Default = "0" },
            // the closed loop a motor apply computes
            new Parameter { Address = ParameterAddresses.P0_11618_0_0, Name = "VelocityFilterTime", Default = "0.0005" },
            new Parameter { Address = ParameterAddresses.P1_80_0_0, Name = "CurrentKpd", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_81_0_0, Name = "CurrentKid", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_82_0_0, Name = "CurrentKpq", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_83_0_0, Name = "CurrentKiq", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_819_0_0, Name = "SynchronizeCurrentControllers", Default = "true" },
            new Parameter { Address = ParameterAddresses.P1_958_0_0, Name = "VelocityFilterTimeFfp", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_973_0_0, Name = "TotalInertia", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_220_0_0, Name = "PositionGain", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_221_0_0, Name = "PositionDeadZone", Default = "0" },
            new Parameter { Address = ParameterAddresses.P1_1193_0_0, Name = "Weight", Default = "0" },
#endif
        };

        /// <summary>The enums of the description: those the parameters use and the diagnosis level and state.</summary>
        public static readonly EnumDefinition[] Enums =
        {
            Enumerations.UserUnit.Definition,
            Enumerations.DiagnosisLevel.Definition,
            Enumerations.DiagnosisMessageState.Definition,
#if DRIVE_CONFIGURATION
            Enumerations.ZADMode.Definition,
            Enumerations.MotorType.Definition,
            Enumerations.ENCC_EncoderTypes.Definition,
            Enumerations.TemperatureSensorType.Definition,
            Enumerations.AxisSetup.Definition,
#endif
        };

#if DRIVE_CONFIGURATION
        private static readonly string[] SimpleTypes = { "BOOL", "CHAR", "UINT16", "UINT32", "FLOAT32", "SINT64" };
#else
        private static readonly string[] SimpleTypes = { "BOOL", "CHAR", "UINT16", "UINT32", "FLOAT32" };
#endif

        public static string Xml()
        {
            var text = new StringBuilder();
            text.AppendLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");
            text.AppendLine(@"<?zallevia xsdVersion=""0.10""?>");
            text.AppendLine("<ZalleviaMotorcontrollerDescription>");
            text.AppendLine("  <Common>");
            text.AppendLine(@"    <ToolGroupList><ToolGroupDefinition Id=""1"" Name=""Drive"" /></ToolGroupList>");
            text.AppendLine("    <DataTypeList>");
            uint typeId = 1;
            foreach (var simple in SimpleTypes)
            {
                var size = simple == "SINT64" ? 8 : simple == "UINT32" || simple == "FLOAT32" ? 4 : simple == "UINT16" ? 2 : 1;
                var signed = simple.StartsWith("S") ? "true" : "false";
                text.AppendLine($@"      <DataTypeDefinition Id=""{typeId++}"" Name=""{simple}""><SimpleType ByteSize=""{size}"" ValueSigned=""{signed}"" /></DataTypeDefinition>");
            }

            foreach (var definition in Enums)
            {
                text.Append($@"      <DataTypeDefinition Id=""{definition.Id}"" Name=""{definition.Name}""><SimpleType ByteSize=""{definition.ByteSize}"" ValueSigned=""false""><EnumValueList>");
                foreach (var entry in definition.EnumPossibilities)
                {
                    text.Append($@"<EnumValue Id=""{entry.Index}"" Name=""{entry.Name}"" />");
                }

                text.AppendLine("</EnumValueList></SimpleType></DataTypeDefinition>");
            }

            text.AppendLine("    </DataTypeList>");
            text.AppendLine(@"    <RoleList><RoleDefinition Id=""0"" Name=""Everyone"" /><RoleDefinition Id=""30"" Name=""Operator"" /></RoleList>");
            text.AppendLine("    <PhysicalQuantityList>");
            foreach (var quantity in new[] { PhysicalQuantities.Position.Definition, PhysicalQuantities.Speed.Definition,
                         PhysicalQuantities.Acceleration.Definition, PhysicalQuantities.Jerk.Definition, PhysicalQuantities.Time.Definition }.Where(q => q.UnitDefinitions.Any()))
            {
                text.Append($@"      <PhysicalQuantityDefinition Id=""{quantity.Id}"" Name=""{quantity.Name}"" Symbol=""{SecurityElement.Escape(quantity.Symbol)}"">");
                foreach (var unit in quantity.UnitDefinitions)
                {
                    text.Append($@"<PhysicalUnitDefinition Id=""{unit.Id}"" Name=""{unit.Name}"" Symbol=""{SecurityElement.Escape(unit.Symbol)}"" />");
                }

                text.AppendLine("</PhysicalQuantityDefinition>");
            }

            text.AppendLine("    </PhysicalQuantityList>");
            text.AppendLine(@"    <DataStorageList><DataStorageDefinition Id=""1"" Name=""Flash"" /></DataStorageList>");
            text.AppendLine(@"    <ReInitGroupList><ReInitGroupDefinition Id=""1"" Name=""Restart"" /></ReInitGroupList>");
            text.AppendLine(@"    <ComponentList><ComponentDefinition Id=""1"" Token=""DRV"" Name=""Drive"" /><ComponentDefinition Id=""2"" Token=""AX"" Name=""Axis"" /></ComponentList>");
            text.AppendLine("    <DataList>");
            foreach (var parameter in Parameters)
            {
                text.AppendLine($@"      <DataDefinition Id=""{parameter.Address.DataId}"" Name=""{parameter.Name}"" DataTypeName=""{parameter.Address.TypeName}"" ComponentId=""{parameter.Address.Axis + 1}"" IsReadable=""true"" IsWriteable=""{(parameter.Writeable ? "true" : "false")}"" />");
            }

            text.AppendLine("    </DataList>");
            text.AppendLine("  </Common>");
            text.AppendLine("  <FirmwareVersionList>");
            text.AppendLine($@"    <FirmwareVersion VersionNumber=""{FirmwareVersion}"">");
            text.AppendLine($@"      <SupportedDevice DeviceName=""{NocCode}"" />");
            text.AppendLine("      <Topology>");
            text.AppendLine("        <SystemNode><DataList>");
            AppendInstances(text, 0);
            text.AppendLine("        </DataList></SystemNode>");
            text.AppendLine("        <AxisNodeList><AxisNode><DataList>");
            AppendInstances(text, 1);
            text.AppendLine("        </DataList></AxisNode></AxisNodeList>");
            text.AppendLine("      </Topology>");
            text.AppendLine("    </FirmwareVersion>");
            text.AppendLine("  </FirmwareVersionList>");
            text.AppendLine("</ZalleviaMotorcontrollerDescription>");
            return text.ToString();
        }

        /// <summary>Everyone reads the parameters; writing needs the operator's role (30), which a login gives.</summary>
        private const string Access = @"<DataAccessList><DataAccess RoleId=""0"" DataRightId=""1"" /><DataAccess RoleId=""30"" DataRightId=""2"" /></DataAccessList>";

        private static void AppendInstances(StringBuilder text, ushort axis)
        {
            foreach (var parameter in Parameters.Where(p => p.Address.Axis == axis))
            {
                var arraySize = parameter.ArraySize > 0 ? $@" ArraySize=""{parameter.ArraySize}""" : string.Empty;
                var limitation = parameter.Minimum != null
                    ? $@"<Limitation><LimitValueArea MinValue=""{parameter.Minimum}"" MaxValue=""{parameter.Maximum}"" /></Limitation>"
                    : string.Empty;
                text.AppendLine($@"          <DataInstance Id=""{parameter.Address.DataId}"" DefaultValue=""{SecurityElement.Escape(parameter.Default)}"" ToolGroupId=""1"" DataStorageId=""1""{arraySize}>{limitation}{Access}</DataInstance>");
            }
        }

        public static byte[] XmlBytes() => Encoding.UTF8.GetBytes(Xml());

        /// <summary>Writes the description as DeviceEngP.7z beside 051's assembly, where its Description reads it.</summary>
        public static void WriteArchive()
        {
            var directory = Path.GetDirectoryName(typeof(Description).Assembly.Location);
            var archive = new Zallevia.Tool.Sdk.ZipContainerHandler.ZipContainerHandler().ZipDeflateCompress(
                new Dictionary<string, byte[]> { { FileName, XmlBytes() } });
            File.WriteAllBytes(Path.Combine(directory, "DeviceEngP.7z"), archive);
        }

        /// <summary>The bytes a value of the description's parameter has on the drive (little endian; CHAR arrays per character).</summary>
        public static byte[] Raw(ParameterAddress address, object value)
        {
            switch (value)
            {
                case bool b: return new[] { (byte)(b ? 1 : 0) };
                case ushort u16: return BitConverter.GetBytes(u16);
                case uint u32: return BitConverter.GetBytes(u32);
                case float f: return BitConverter.GetBytes(f);
                case EnumEntry e: return BitConverter.GetBytes(e.Index).Take((int)((EnumDefinition)e.Parent).ByteSize).ToArray();
                default: throw new ArgumentException("no raw form for " + value);
            }
        }

        /// <summary>Loads the drive stand-in with the description's parameters at their defaults (the NOC code per character).</summary>
        public static void LoadDefaults(CmmtAsDriveStandIn.CmmtAsDrive drive)
        {
            foreach (var parameter in Parameters)
            {
                var a = parameter.Address;
                var count = Math.Max(1, parameter.ArraySize);
                if (a.TypeName == "CHAR")
                {
                    drive.SetString(a.Axis, a.DataId, a.Instance, parameter.Default, (ushort)count);
                    continue;
                }

                for (ushort i = 0; i < count; i++)
                {
                    byte[] raw;
                    switch (a.TypeName)
                    {
                        case "BOOL": raw = Raw(a, bool.Parse(parameter.Default)); break;
                        case "UINT16": raw = Raw(a, ushort.Parse(parameter.Default, CultureInfo.InvariantCulture)); break;
                        case "UINT32": raw = Raw(a, uint.Parse(parameter.Default, CultureInfo.InvariantCulture)); break;
                        case "FLOAT32": raw = Raw(a, float.Parse(parameter.Default, CultureInfo.InvariantCulture)); break;
                        default:
                            var definition = Enums.Single(d => d.Name == a.TypeName);
                            raw = Raw(a, definition.EnumPossibilities.Single(e => e.Name == parameter.Default));
                            break;
                    }

                    drive.SetParameter(a.Axis, a.DataId, a.Instance, i, raw);
                }
            }

            drive.DeviceDescription = XmlBytes();
        }
    }
}
