namespace Zallevia.Commissioning.DataModel.Interfaces.Messenger.Enums
{
    /// <summary>
    /// Load state of the product definition for one key, as returned by GetProductDefinitionState.
    /// </summary>
    public enum DataDescriptionState
    {
        // NotLoaded: There was no ProductDefinition loaded yet.
        NotLoaded,

        // Loaded: There is a valid ProductDefinition in use.
        Loaded,

        // Error: The used ProductDefinition contains errors.
        Error,

        // The names the data model uses for the same states.
        Undefined = NotLoaded,
        Defined = Loaded,
        Faulty = Error
    }
}
