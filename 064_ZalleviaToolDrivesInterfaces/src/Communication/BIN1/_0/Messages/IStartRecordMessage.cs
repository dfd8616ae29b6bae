namespace Zallevia.Tool.Drives.Interfaces.Communication.BIN1._0.Messages
{
    /// <summary>
    /// Runs a record from the record table under one of the manager modes described below.
    /// </summary>
    public interface IStartRecordMessage : IMessage
    {
        /// <summary>
        /// Record index. It is interpreted according to RecordTableManagerMode.
        /// </summary>
        int Index { get; }
        /// <summary>
        /// The mode of the RecordTableManager
        /// </summary>
        /// <remarks>
        /// The RecordtableManager has the following operating modes:
        /// * Goto Record ID – processing a single Record and stopping afterwards
        /// * Start Record Program – Record program mode (goto string for loops, jump falling edge handling)
        /// * Increment Record Selector – processing that Record and preparing to process the one with higher ID if needed
        /// * Decrement Record Selector – processing that Record and preparing to process the one with lower ID if needed
        /// * Goto Nearest Record ID – like "Goto Record ID", but using the incoming Record ID as base offset for the lookup:
        ///      As soon as any Record with a higher ID can be found, that will be processed, at least.
        ///      If there is no Record with higher ID, the highest available Record will be processed.
        /// * Start Record Reference Run – Referencing Record (usually contains Start Homing Methods), followed by repositioning loop
        /// </remarks>
        int RecordTableManagerMode { get; } 
    }
}
