namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.RecordTable
{
    /// <summary>
    /// Gives the Transition table error type.
    /// </summary>
    public enum TransitionTableErrorType
    {
        /// <summary>
        /// No error set.
        /// </summary>
        None,

        /// <summary>
        /// The element count is not equal.
        /// </summary>
        DataSetElementsCountNotEqual,

        /// <summary>
        /// No Transition available.
        /// </summary>
        NoTransitionAvailable,

        /// <summary>
        /// The Transition parameters are missing.
        /// </summary>
        TransitionParametersMissing
    }
}
