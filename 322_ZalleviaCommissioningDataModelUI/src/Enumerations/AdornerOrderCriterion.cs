namespace Zallevia.Commissioning.DataModel.UI.WPF.Enumerations
{
    /// <summary>
    ///     Criterion to sort different adorner types.
    /// </summary>
    public enum AdornerOrderCriterion
    {
        /// <summary>
        ///     No adorner type.
        /// </summary>
        None,

        /// <summary>
        ///     A parameter has unsaved changes.
        /// </summary>
        Dirty,

        /// <summary>
        ///     A parameter has warnings.
        /// </summary>
        Warning,

        /// <summary>
        ///     A parameter has errors.
        /// </summary>
        Error
    }
}
