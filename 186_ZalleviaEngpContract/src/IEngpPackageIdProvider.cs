namespace Zallevia.Engp.Contract
{
    /// <summary>
    ///     Represents a component able to provide just another ENGP package ID.
    /// </summary>
    public interface IEngpPackageIdProvider
    {
        /// <summary>
        ///     Provides the next ENGP package ID.
        /// </summary>
        /// <returns>The next ENGP package ID.</returns>
        uint GetNextPackageId();
    }
}
