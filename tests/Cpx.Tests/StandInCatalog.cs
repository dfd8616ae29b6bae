using System.IO;
using System.Text;
using Zallevia.CPX.Control;

namespace Cpx.Tests
{
    /// <summary>A CPX.ini catalog that describes the modules of the terminal stand-in's default terminal.</summary>
    public static class StandInCatalog
    {
        public const string Ini = @"
[Catalog]
Version=$Revision: 7 $
[CatalogMT]
Class(0)=0, 49, ""Bus nodes and I/O""
Class(1)=50, 99, ""Interfaces""
[System]
SysParamDefaults=00 00 00
TraceDefaults=00 00 00 00 01 00 00 00
Trace(1)=1, 0, 0, 8
Trace(2)=2, 4, 0, 8
Trace(3)=3, 5, 0, 8
Trace(4)=4, 6, 0, 8
Trace(5)=5, 7, 0, 8
[Module1]
Code=206
Subcode=1
Type=""FB13""
Text=""Bus node PROFIBUS-DP""
SysParam(1)=10, 0, 0, 2
SysParam(2)=12, 1, 0, 16
[Module2]
Code=37
Type=""8DE""
Text=""Digital input module""
Channels(1)=""-"", 8, 1, 0, 0
ParamDefaults=01
Param(1)=40, 64, 0, 0, 2
Param(2)=41, 64, 0, 2, 1
[Module3]
Code=38
Type=""8DA""
Text=""Digital output module""
Channels(1)=""-"", 0, 0, 8, 1
Param(1)=50, 64, 0, 0, 1
Param(2)=51, 64, 1, 0, 16
[Module4]
Code=48
Subcode=2
Type=""4AE""
Text=""Analogue input module""
Channels(1)=""8 bit"", 4, 8, 0, 0
Channels(2)=""16 bit"", 4, 16, 0, 0
Channel(128)=1
Param(1)=60, 64, 0, 0, 4
ReadOnly(1)=61, 64, 0, 0, 8
[Module50]
Code=195
Type=""CPI""
Text=""CP interface""
Channels(1)=""-"", 16, 1, 16, 1
[Module51]
Code=90
Subcode=3
Type=""2CI2DO""
Text=""Counter module""
Channels(1)=""-"", 2, 32, 2, 1
[Module1000]
Text=""no CP module""
[Module1003]
Text=""CP-E16""
Channels(1)=""CP"", 16, 1, 0, 0
[Module1007]
Text=""CP-A08""
Channels(1)=""CP"", 0, 0, 8, 1
[Param40]
Text=""Debounce time""
Format=32
PrmText=40
[Param41]
Text=""Monitoring""
Format=2
[Param50]
Text=""Load voltage monitoring""
Format=2
[Param51]
Text=""Condition counter preset""
Format=4
[Param60]
Text=""Signal range""
Format=2
Range=0 0-9
[Param61]
Text=""Resolution""
Format=2
[ParamS10]
Text=""Fail safe""
Format=2
[ParamS12]
Text=""Startup delay""
Format=2
[PrmText40]
Text(0)=""0.1 ms""
Text(1)=""3 ms""
Text(2)=""10 ms""
Text(3)=""20 ms""
[ErrorCodes]
Text(2)=""Short circuit""
Text(21)=""Load voltage""
[Channel1]
Text=""Analogue input""
Format=4
";

        public static CPXSystem CreateSystem()
        {
            return new CPXSystem(new MemoryStream(Encoding.GetEncoding(1252).GetBytes(Ini)), false);
        }
    }
}
