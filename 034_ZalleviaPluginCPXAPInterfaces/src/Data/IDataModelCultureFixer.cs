namespace Zallevia.Plugin.CPX_AP.Interfaces.Data
{
    /// <summary>
    /// Interface for the culture fixer
    /// </summary>
    public interface IDataModelCultureFixer
    {
        /// <summary>
        /// Fixes the data model culture if it does not match the current thread culture.
        /// </summary>
        /// <param name="datamodel">The data model to be fixed.</param>
        void FixIfDataModelCultureMismatch(IApDeviceDataModel datamodel);
    }
}
