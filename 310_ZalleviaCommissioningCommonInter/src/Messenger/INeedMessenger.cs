namespace Zallevia.Commissioning.Common.Interfaces.Messenger
{
    // Declared nowhere in the checkout; written from its implementers (managers, view models, data model parts).

    public interface INeedMessenger
    {
        IMessenger Messenger { get; set; }
    }
}
