namespace Zallevia.Commissioning.Common.Interfaces.Messenger
{
    // Implemented by managers, view models and data model parts.

    public interface INeedMessenger
    {
        IMessenger Messenger { get; set; }
    }
}
