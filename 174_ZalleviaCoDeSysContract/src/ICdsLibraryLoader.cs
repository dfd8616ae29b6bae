namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// interface to load names libraries into the cds application
    /// </summary>
    public interface ICdsLibraryLoader
    {
        /// <summary>
        /// load based on a library references, without an actual library object
        /// the method returns, besides the error collection a boolean, which tells
        /// about the success. This not quite the same as saying the library was actually
        /// loaded. It may already have been loaded before.
        /// </summary>
        /// <param name="applicationObjectGuid">Application Guid.</param>
        /// <param name="title">the library title</param>
        /// <param name="company">the producer name (worth a try)</param>
        /// <param name="version">the version</param>
        /// <returns>ResultVoid</returns>
        ResultVoid LoadLibrary(
            System.Guid applicationObjectGuid,
            string title,
            string company = default(string),
            System.Version version = default(System.Version));
    }
}
