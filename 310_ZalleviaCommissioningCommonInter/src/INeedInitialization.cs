namespace Zallevia.Commissioning.Common.Interfaces
{
    // Declared nowhere in the checkout; written from its implementers (managers, assistant view models).

    /// <summary>
    /// Initialized after it was created (heavy work such as file access belongs into <see cref="Initialize"/>).
    /// </summary>
    public interface INeedInitialization
    {
        void Initialize();

        bool IsInitialized { get; }
    }
}
