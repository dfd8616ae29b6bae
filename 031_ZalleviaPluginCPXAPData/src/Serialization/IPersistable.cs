namespace Zallevia.Plugin.CPX_AP.Data.Serialization
{
    /// <summary>
    /// Exposes data of type T for reading and writing.
    /// </summary>
    public interface IPersistable<T>
    {
        /// <summary>
        /// Gets the data.
        /// </summary>
        T GetData();

        /// <summary>
        /// Sets the data.
        /// </summary>
        /// <param name="data">The data.</param>
        void SetData(T data);
    }
}
