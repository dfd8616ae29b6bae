namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// A enumeration describing the different possible errors of the CamTable.
    /// </summary>
    public enum CamTableErrorType
    {
        /// <summary>
        /// Default value that should be used when there isn't an error in the CamTable
        /// </summary>
        None,

        /// <summary>
        /// There aren't the same amount of data sets in differenct tables
        /// </summary>
        DataSetElementsCountNotEqual,

        /// <summary>
        /// No profile characteristics set is available after reading the device parameters
        /// </summary>
        NoCamSetAvailable,

        /// <summary>
        /// Not all the cam set parameters are available after reading the device parameters
        /// </summary>
        CamSetParametersMissing
    }
}
