namespace Zallevia.Tool.Common.Interfaces
{
    /// <summary>
    /// The service will be initialized by the DI Container!
    /// </summary>
    public interface INeedInitialization
    {
        /// <summary>
        /// Place to implement all actions which should be performed after the object is instantiated.
        /// Be careful that not all other instances may be ready yet.
        ///
        /// Ideally this empty method should be used to increase performance and allow more asynchronous operation.
        /// Heavyweight actions like reading/writing Files or IO, reaching out to the Web should be encapsulated in this method.
        /// In case of failure the implementing class may retry or throw an exception.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Indicates whether the service is successfully initialized or not! If instance is not initialized yet or
        /// if an exception has been thrown, it shall be false!
        /// </summary>
        bool IsInitialized { get; }
    }
}
