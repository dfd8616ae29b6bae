// The trace view (003 TraceView) lists these, built from the trace entry types of Zallevia.CPX.CI.
using System;
using System.Linq;
using Zallevia.CPX.CI;
using Zallevia.CPX.IniParser;

namespace Zallevia.CPX.Control.Model
{
    public enum TraceEntryKind { System, Module, Channel }

    /// <summary>One trace table entry as the trace view lists it.</summary>
    public class TraceEntry
    {
        public TimeSpan Time { get; private set; }
        public bool FirstAfterPowerOn { get; private set; }
        public TraceEntryKind Kind { get; private set; }
        public int ModuleNumber { get; private set; }
        /// <summary>"I3"/"O3" for channel entries, else empty.</summary>
        public string Channel { get; private set; }
        public int ErrorNumber { get; private set; }
        public string Message { get; private set; }

        /// <summary>Decodes a 10-byte entry; null for an empty or unknown entry. The message comes from the catalog's error codes.</summary>
        public static TraceEntry Parse(byte[] raw, CPXIniParser iniParser)
        {
            if (raw.Length != 10 || CITools.TraceEntryIsEmpty(raw)) return null;
            TraceEntry e;
            CITraceEntryGlobal g;
            CITraceEntryModule m;
            CITraceEntryChannel c;
            if (CITools.TryParseTraceEntryGlobal(raw, out g))
                e = new TraceEntry { Time = g.Date, FirstAfterPowerOn = g.FirstAfterPowerOn, Kind = TraceEntryKind.System, ModuleNumber = -1, Channel = "", ErrorNumber = g.ErrorNumber, Message = g.SystemStart ? "System start" : null };
            else if (CITools.TryParseTraceEntryModule(raw, out m))
                e = new TraceEntry { Time = m.Date, FirstAfterPowerOn = m.FirstAfterPowerOn, Kind = TraceEntryKind.Module, ModuleNumber = m.ModuleNumber, Channel = "", ErrorNumber = m.ErrorNumber };
            else if (CITools.TryParseTraceEntryChannel(raw, out c))
                e = new TraceEntry { Time = c.Date, FirstAfterPowerOn = c.FirstAfterPowerOn, Kind = TraceEntryKind.Channel, ModuleNumber = c.ModuleNumber, Channel = (c.ChannelType == CIChannelType.E ? "I" : "O") + c.ChannelNumber, ErrorNumber = c.ErrorNumber };
            else
                return null;
            if (e.Message == null)
            {
                CPXIniError error = iniParser == null ? null : iniParser.ErrorCodes.FirstOrDefault(x => x.Id == e.ErrorNumber);
                e.Message = error != null ? error.Messages.ToString() : "Error " + e.ErrorNumber;
            }
            return e;
        }
    }
}
