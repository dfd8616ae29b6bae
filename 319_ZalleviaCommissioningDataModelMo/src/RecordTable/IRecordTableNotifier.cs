namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.RecordTable
{
    /// <summary>
    /// Called by a record set after it changes, so the owning table can react and update its state.
    /// </summary>
    public interface IRecordTableNotifier
    {
        /// <summary>
        /// Notifies the record set changed.
        /// </summary>
        /// <param name="recordSet">The record set.</param>
        void NotifyRecordSetChanged(IRecordSet recordSet);
    }
}
