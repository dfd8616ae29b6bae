using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ClosedLoopTable
{
    /// <summary>
    /// A enumeration describing the different possible errors of the ClosedLoopTable.
    /// </summary>
    /// <remarks>
    /// This class is subject to change. The only use to check if the characteristic source is available. 
    /// Might get replaced by a (narrowed/extended) Wizard specific version in the future.
    /// </remarks>
    [SuppressMessage("Usage", "DM0001:Interfaces and components are untested", Justification = "Reviewed. Suppression is OK here.")]
    public enum ClosedLoopTableErrorType
    {
        /// <summary>
        /// Default value that should be used when there isn't an error in the ClosedLoopTable.
        /// </summary>
        None,

        /// <summary>
        /// There aren't the same amount of data sets in differenct tables.
        /// </summary>
        DataSetElementsCountNotEqual,

        /// <summary>
        /// There are no closed loop sets available.
        /// </summary>
        NoClosedLoopSetsAvailable,

        /// <summary>
        /// Some closed loop set parameters are not available.
        /// </summary>
        ClosedLoopSetParametersMissing
    }
}
