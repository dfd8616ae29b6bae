using System.Collections;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    /// <summary>
    ///     Interface that ensures that legal possibilities override methods are provided.
    /// </summary>
    public interface IParameterWrapperLegalPossibilitiesOverrides
    {
        /// <summary>
        ///     Sets the legal possibilities override.
        /// </summary>
        /// <param name="legalPossibilitiesOverride">
        /// The legal possibilities override he must not be null or empty.
        /// </param>
        /// <returns>
        ///     True if legal possibilities are overwritten, otherwise false.
        /// </returns>
        bool SetLegalPossibilitiesOverride(IEnumerable legalPossibilitiesOverride);

        /// <summary>
        ///     Resets the legal possibilities override.
        /// </summary>
        void ResetLegalPossibilitiesOverride();
    }
}
