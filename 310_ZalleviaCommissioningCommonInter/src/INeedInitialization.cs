namespace Zallevia.Commissioning.Common.Interfaces
{
    // Implemented by managers and assistant view models.

    /// <summary>
    /// Initialized after it was created (heavy work such as file access belongs into <see cref="Initialize"/>).
    /// </summary>
    public interface INeedInitialization
    {
        void Initialize();

        bool IsInitialized { get; }
    }
}
