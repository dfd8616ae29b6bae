namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.RecordTable
{
    /// <summary>
    /// Gives the record table error type.
    /// </summary>
    public enum RecordTableErrorType
    {
        /// <summary>
        /// No error set.
        /// </summary>
        None,

        /// <summary>
        /// The element count is not equal. Not Used at the moment.
        /// </summary>
        DataSetElementsCountNotEqual,

        /// <summary>
        /// No tables available.
        /// </summary>
        NoRecordSetAvailable,

        /// <summary>
        /// The record table parameters are missing. Not Used at the moment.
        /// </summary>
        RecordSetParametersMissing
    }
}
