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
        // Names the record table and the UI base (067) read: NoError is None; Untested until the arrays were read
        NoError = None,
        Untested = RecordSetParametersMissing + 1,
        // Findings of the record table check (066): lists of different length, no readable row, and parameters only in the default device file
        ListsHaveDifferentCount = DataSetElementsCountNotEqual,
        AllRowsBroken = Untested + 1,
        IOnlyPartOfDefaultParameterFound = Untested + 2,
        // The record table page of the UI (067): the rows do not fit together, or the logic part the table needs is missing
        RecordSetsInconsistent = DataSetElementsCountNotEqual,
        MissingDependencyLogic = IOnlyPartOfDefaultParameterFound + 1,
    }
}
