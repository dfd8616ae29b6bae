using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using Zallevia.CPX.IniParser;

namespace Cpx.Tests
{
    public class IniParserTests
    {
        public const string Catalog = @"
; small CPX catalog in the CPX.ini layout
[Catalog]
Version=$Revision: 123 $
[CatalogMT]
Class(0)=0, 99, ""Digital modules""
de_Class(1)=100, 199, ""Analogmodule""
gb_Class(1)=100, 199, ""Analogue modules""
[System]
SysParamDefaults=0A FF
TraceDefaults=01 02 03
Trace(1)=1, 0, 0, 8
Trace(2)=2, 1, 0, 16
[Module37]
Code=37
Subcode=0
Type=""8DE""
Text=""Digital input module""
de_Text=""Digitaler Eingangsmodul""
Class=0
Channels(1)=""-"", 8, 1, 0, 0
Channel(128)=1
ParamBytes=4
ParamDefaults=01 02
Param(1)=40, 64, 0, 0, 2
Param(2)=41, 130, 1, 0, 1
ReadOnly(1)=42, 64, 2, 0, 8
MaxIO=16, 0
[Module38]
Code=38
Type=""8DA""
Text=""Digital output module""
Channels(1)=""Outputs"", 0, 0, 8, 1
Channels(2)=""Diag"", 1, 8, 8, 1
[Module39]
Status=1
Code=39
Text=""Prototype""
[Module40]
Obsolete=4.0
Code=40
Text=""Old module""
[Module1000]
Text=""no CP module""
[Module1003]
Text=""CP-E16""
Channels(1)=""CP"", 16, 1, 0, 0
Param(1)=50, 64, 0, 0, 8
[Param40]
Text=""Debounce time""
Format=32
Range=1 0-3
PrmText=40
[Param41]
Text=""Monitoring""
Format=64
Param(1)=41, 130, 1, 0, 1
Unit=1, 0, 0, 0, 8
[ParamS10]
Text=""Fail safe""
Format=2
Range=5 -10-20
[PrmText40]
Text(0)=""0.1 ms""
Text(1)=""3 ms""
Text(2)=""#""
Text(10)=""20 ms""
[ErrorCodes]
Text(2)=""Short circuit""
de_Text(2)=""Kurzschluss""
Text(5)=""Wire break""
[Channel1]
Text=""Input""
Format=4
[Unit1]
Unit(1)=4,1,0,""ms""
";

        public static CPXIniParser Parse(string ini, bool developer = false)
        {
            return new CPXIniParser(new MemoryStream(Encoding.GetEncoding(1252).GetBytes(ini)), developer);
        }

        [Fact]
        public void ParsesModulesChannelsParametersAndTexts()
        {
            var p = Parse(Catalog);
            Assert.Equal("123", p.Version);

            // the status module is for developers only, the obsolete one is left out
            Assert.Equal(new[] { 37, 38 }, p.Modules.Select(m => m.Code));
            var di = p.Modules[0];
            Assert.Equal("Digital input module", di.Text["gb"]);
            Assert.Equal("Standard", di.Channels[0].Description["gb"]);
            Assert.Equal(8, di.Channels[0].InputCount);
            Assert.Equal(new byte[] { 1, 2, 0, 0 }, di.ParamDefaults);
            Assert.Equal(CPXIniParamType.Input, di.ParamAddresses[1].Type);
            Assert.Equal(2, di.ParamAddresses[1].Channel);
            Assert.Equal(CPXIniModuleChannelType.Input, di.AdditionalChannelInfo.Single().Type);
            Assert.Equal(16, di.MaxInputs);
            Assert.Equal(64, p.Modules[1].MaxOutputs);
            Assert.True(p.Modules[1].HasSelectableChannel);
            // a module without Channels entries gets one empty "Standard" channel
            var prototype = Parse(Catalog, true).Modules.Single(m => m.Code == 39);
            Assert.Equal("Standard", prototype.Channels.Single().Description["de"]);

            Assert.Equal(new[] { 0, 3 }, p.CPIModules.Select(m => m.Id));
            Assert.Equal(16, p.CPIModules[1].Channel.InputCount);

            var debounce = p.Parameters.Get(CPXIniParameterGroup.Param, 40);
            Assert.Equal(CPXIniParamFormat.Text, debounce.Format);
            Assert.Equal(CPXIniParamRangeType.ParameterBased, debounce.RangeType);
            Assert.Equal(3, debounce.RangeMax);
            var texts = p.Parameters.Texts.Single(t => t.Id == debounce.TextNumber);
            Assert.Equal(new uint[] { 0, 1, 10 }, texts.Items.Select(i => i.Index));
            var failSafe = p.Parameters.Get(di.ParamAddresses[0]) ;
            Assert.Same(debounce, failSafe);
            var system = p.Parameters.GetGroupByEnum(CPXIniParameterGroup.ParamS).Single();
            Assert.Equal(-10, system.RangeMin);
            Assert.Equal(20, system.RangeMax);
            var monitoring = p.Parameters.Get(CPXIniParameterGroup.Param, 41);
            Assert.Equal("ms", monitoring.UnitAddress.Unit.Infos.Single().Unit);
            Assert.Single(monitoring.SubParameterAddresses);

            Assert.Equal("Kurzschluss", p.ErrorCodes.Single(e => e.Id == 2).Messages["de"]);
            Assert.Equal(new[] { 2, 5 }, p.ErrorCodes.Select(e => e.Id));
            Assert.Equal(CPXIniParamFormat.CPX_FORMAT_HEX, p.Channels.Single().Format);

            Assert.Equal("Analogue modules", p.Catalog.GetById(1).Name["gb"]);
            Assert.Equal(100, p.Catalog.GetById(1).Start);
            Assert.Null(p.Catalog.GetById(2));
            Assert.Equal(new byte[] { 0x0A, 0xFF }, p.CpxSystem.SystemParamDefaults);
            Assert.Equal(16, p.CpxSystem.TraceParameters[1].Length);
        }

        [Fact]
        public void ReportsMalformedEntriesWithTheirKey()
        {
            var p = Parse(Catalog.Replace("Param(2)=41, 130, 1, 0, 1", "Param(2)=41, x"));
            var e = Assert.Throws<Exception>(() => p.Modules);
            Assert.Equal("Malformed entry 'Param(2)' in section 'module37'.", e.Message);
            Assert.Throws<InvalidOperationException>(() => Parse("[Other]\nVersion=1\n"));
        }
    }
}
