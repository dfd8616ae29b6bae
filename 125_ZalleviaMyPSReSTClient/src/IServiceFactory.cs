namespace Zallevia.MyPS.ReSTClient
{
    /// <summary>
    /// Interface for services factory methods.
    /// </summary>
    public interface IServiceFactory
    {
        /// <summary>
        /// Gets instance of service class.
        /// </summary>
        /// <typeparam name="T">Type of service that needs to be created.</typeparam>
        /// <returns>Instance of Service.</returns>
        T GetService<T>();
    }
}
