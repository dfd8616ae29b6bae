namespace Zallevia.Tool.Drives.Interfaces.Logic.RecordTable
{
    /// <summary>
    /// Callback that lets a record set tell its owning table that it has changed.
    /// </summary>
    public interface IRecordTableNotifier
    {
        void NotifyRecordSetChanged(IRecordSet recordSet);
    }

    /// <summary>
    /// Why the table cannot be shown or used; None means it is consistent.
    /// </summary>
    public enum RecordTableErrorType
    {
        None,
        DataSetElementsCountNotEqual,
        NoRecordSetAvailable,
        RecordSetParametersMissing,
    }
}
