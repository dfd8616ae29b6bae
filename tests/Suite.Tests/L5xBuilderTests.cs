using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using Zallevia.Rockwell.Export;
using Zallevia.Rockwell.Export.Builder;

namespace Suite.Tests
{
    /// <summary>
    /// 047: the L5X project as Rockwell reads it: names, diagnosis, routines and the module member layout.
    /// </summary>
    public class L5xBuilderTests
    {
        private static readonly BitExportData[] NoComment = { new BitExportData { Description = "" } };

        private static ChannelExportData In(Type type, int bits) =>
            new ChannelExportData { Name = "ch", Direction = ChannelDirection.In, DataType = type, Bits = bits };

        private static DeviceExportData Module(int parameterBytes, params ChannelExportData[] channels)
        {
            var twoBytes = new[] { new ByteExportData { Value = 1, Comments = NoComment }, new ByteExportData { Value = 0, Comments = NoComment } };
            return new DeviceExportData
            {
                ModuleName = "M",
                ModuleCode = twoBytes,
                ParameterLength = twoBytes,
                StartupParameters = Enumerable.Range(0, parameterBytes).Select(i => new ParameterExportData { Name = "P", Comments = NoComment }).ToArray(),
                Channels = channels.Length == 0 ? null : channels,
            };
        }

        private static XDocument Export(L5xBuilder builder) => XDocument.Parse(builder.ToXml());

        private static L5xBuilder Builder(string name) =>
            new L5xBuilder(new L5xBuilderConfiguration { DeviceIP = "192.168.0.10", DeviceName = name });

        [Fact]
        public void EachBuilderExportsUnderItsOwnNameWithTagsInsideTheProgramAndADateWithSeconds()
        {
            var first = Builder("First").Append(Module(1, In(typeof(byte), 8)));
            var longName = Builder(new string('a', 39) + " bcdef").Append(Module(1, In(typeof(byte), 8)));

            var document = Export(first);
            var program = document.Descendants("Program").Single();
            Assert.Single(document.Descendants("Module"), m => (string)m.Attribute("Name") == "First");
            Assert.NotEmpty(program.Elements("Tags").Single().Elements("Tag"));
            DateTime.ParseExact((string)document.Root.Attribute("ExportDate"), "ddd MMM dd HH:mm:ss yyyy", CultureInfo.InvariantCulture);
            Assert.Single(Export(longName).Descendants("Module"), m => (string)m.Attribute("Name") == new string('a', 39));
        }

        [Fact]
        public void DiagnosisFollowsTheModulesAndIsGlobalOnlyPastFortyModules()
        {
            var builder = Builder("AP");
            foreach (var _ in Enumerable.Range(0, 41))
            {
                builder.Append(Module(0, In(typeof(byte), 8)));
            }

            var global = Export(builder);
            Assert.DoesNotContain(global.Descendants("Tag"), t => (string)t.Attribute("Name") == "AP_status");

            // The first module has no channels; its diagnosis is still module_1.
            var operands = Export(Builder("AP").Append(Module(0)).Append(Module(0, In(typeof(byte), 8))))
                .Descendants("Comment").Select(c => (string)c.Attribute("Operand")).ToList();
            Assert.Contains(".MODULE_2.DIAGNOSIS_STATE.1", operands);
            Assert.DoesNotContain(operands, o => o.StartsWith(".MODULE_1.", StringComparison.Ordinal));
        }

        [Fact]
        public void ALargeConfigurationWithOnlyInputsKeepsItsInputAndStatusCopies()
        {
            var rungs = Export(Builder("AP").Append(Module(200, In(typeof(byte), 8))).Append(Module(200, In(typeof(byte), 8))))
                .Descendants("Rung").Select(r => r.Element("Text").Value.Trim()).ToList();

            Assert.Contains("CPS(AP:I,AP_inputs,1);", rungs);
            Assert.Contains("CPS(AP:S,AP_status,1);", rungs);
            Assert.DoesNotContain(rungs, r => r.Contains("_outputs"));
        }

        [Fact]
        public void ModuleMembersNumberBitsFromZeroAndPadEachModuleToWholeWords()
        {
            var bits = Enumerable.Repeat(In(typeof(bool), 1), 8);
            var document = Export(Builder("AP")
                .Append(Module(0, new[] { In(typeof(ushort), 16) }.Concat(bits).ToArray()))
                .Append(Module(0, In(typeof(byte), 16), In(typeof(byte), 16), In(typeof(byte), 8)))
                .Append(Module(0, In(typeof(short), 64))));
            var members = document.Descendants("DataType").Single(d => (string)d.Attribute("Name") == "dt_AP_inputs").Descendants("Member").ToList();
            int Padding(int module) => members.Count(m => ((string)m.Attribute("Name")).StartsWith($"mod{module}_padd", StringComparison.Ordinal));

            var used = members.Where(m => ((string)m.Attribute("Name")).StartsWith("mod1_ch", StringComparison.Ordinal) && m.Attribute("Target") != null).ToList();
            Assert.Equal(Enumerable.Range(0, 8).Select(i => i.ToString()), used.Select(m => (string)m.Attribute("BitNumber")));
            Assert.Single(used.Select(m => (string)m.Attribute("Target")).Distinct());
            Assert.DoesNotContain(members, m => ((string)m.Attribute("Name")).StartsWith("mod1_unused", StringComparison.Ordinal));
            // INT + 8 bits = 3 bytes, 2 INT + SINT = 5 bytes, INT[4] = 8 bytes; each padded up to a multiple of 4
            Assert.Equal(new[] { 1, 3, 0 }, new[] { Padding(1), Padding(2), Padding(3) });
        }
    }
}
