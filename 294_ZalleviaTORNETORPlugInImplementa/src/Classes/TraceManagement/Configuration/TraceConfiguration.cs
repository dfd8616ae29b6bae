/*
 * Holds the header values and chosen variables common to every trace configuration format, and
 * shows them read-only so that only derived format classes can change them. One constructor stores
 * only the variable library; a derived reader then fills the fields from a stream through the
 * protected setters. The other constructor takes every header value and the chosen variables, and
 * is used to build a configuration for saving. HeaderLength has no constructor parameter, so each
 * derived class must set it itself.
 */
using System;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration
{
    /// <summary>
    /// Defines the basic structure for a CMAX trace configuration
    /// </summary>
    public abstract class TraceConfiguration : Document
    {
        private byte downSampleMultiplier;
        private uint followUpTime;
        private byte headerLength;
        private uint leadTime;
        private uint startConditionValue;
        /// <summary>
        /// The lookup table for ids read from a file. It is set only by the first constructor or
        /// SetTraceVariableLibrary, so it stays null on configurations built from values.
        /// </summary>
        private TraceVariableCollection traceVariableLibrary;
        /// <summary>
        /// The selected variables. After the first constructor this is null until a reader calls
        /// SetTraceVariables.
        /// </summary>
        private TraceVariableCollection traceVariables;
        /// <summary>
        /// Kept as a raw byte. The manager casts it to and from the measurement type enumeration.
        /// </summary>
        private byte type;
        /// <summary>
        /// Stays 0 unless the full constructor or SetAutostart gives it a value.
        /// </summary>
        private byte autostart;
 
        /// <summary>
        /// Initializes a new instance of the <see cref="TraceConfiguration"/> class.
        /// </summary>
        /// <param name="traceVariableLibrary">The trace variable library.</param>
        protected TraceConfiguration(TraceVariableCollection traceVariableLibrary)
        {
            this.traceVariableLibrary = traceVariableLibrary;
        }
 
        /// <summary>
        /// Initializes a new instance of the <see cref="TraceConfiguration"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="startConditionValue">The start condition value.</param>
        /// <param name="leadTime">The lead time.</param>
        /// <param name="followUpTime">The follow up time.</param>
        /// <param name="downSampleMultiplier">The down sample multiplier.</param>
        /// <param name="autostart">The auto start.</param>
        /// <param name="traceVariables">The trace variable collection.</param>
        protected TraceConfiguration(byte type, uint startConditionValue, uint leadTime, uint followUpTime,
                                     byte downSampleMultiplier, byte autostart, TraceVariableCollection traceVariables)
        {
            this.type = type;
            this.startConditionValue = startConditionValue;
            this.leadTime = leadTime;
            this.followUpTime = followUpTime;
            this.downSampleMultiplier = downSampleMultiplier;
            this.autostart = autostart;
            this.traceVariables = traceVariables;
        }

        /// <summary>
        /// Hides the base Version behind a byte-typed view of it.
        /// </summary>
        public byte Version
        {
            get { return (byte) base.Version; }
        }
 
        /// <summary>
        /// The byte offset at which variable entries start. Readers and writers seek to it after
        /// the fixed fields.
        /// </summary>
        public byte HeaderLength
        {
            get { return headerLength; }
        }
 
        public byte Type
        {
            get { return type; }
        }
 
        /// <summary>
        /// Kept as uint so the 32-bit fields of the newest format fit. The 16-bit formats widen
        /// this value on read and narrow it on save.
        /// </summary>
        public uint StartConditionValue
        {
            get { return startConditionValue; }
        }
 
        public uint LeadTime
        {
            get { return leadTime; }
        }
 
        public uint FollowUpTime
        {
            get { return followUpTime; }
        }
 
        public byte DownSampleMultiplier
        {
            get { return downSampleMultiplier; }
        }
 
        public byte Autostart
        {
            get { return autostart; }
        }
 
        public TraceVariableCollection TraceVariables
        {
            get { return traceVariables; }
        }
 
        public TraceVariableCollection TraceVariableLibrary
        {
            get { return traceVariableLibrary; }
        }
 
        /// <summary>
        /// The protected setters let derived format readers fill fields after construction, while
        /// code outside the hierarchy sees only the getters.
        /// </summary>
        protected void SetHeaderLength(byte value)
        {
            headerLength = value;
        }
 
        protected void SetType(byte value)
        {
            type = value;
        }
 
        protected void SetStartConditionValue(uint value)
        {
            startConditionValue = value;
        }
 
        protected void SetLeadTime(uint value)
        {
            leadTime = value;
        }
 
        protected void SetFollowUpTime(uint value)
        {
            followUpTime = value;
        }
 
        protected void SetDownSampleMultiplier(byte value)
        {
            downSampleMultiplier = value;
        }
 
        protected void SetAutostart(byte value)
        {
            autostart = value;
        }
 
        protected void SetTraceVariables(TraceVariableCollection value)
        {
            traceVariables = value;
        }

        /// <summary>
        /// Replaces the table used to resolve ids in later reads.
        /// </summary>
        protected void SetTraceVariableLibrary(TraceVariableCollection value)
        {
            traceVariableLibrary = value;
        }
    }
}
