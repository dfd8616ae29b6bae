// Zallevia.MyPS.Model is not in the checkout: these types are written from their callers (parts 125, 281, 291, 087, 150).
namespace Zallevia.MyPS.Model.Common
{
    /// <summary>
    /// Where an item was found: on this machine or at the online service.
    /// </summary>
    public enum ItemLocationType
    {
        Unknown = 0,
        Machine = 1,
        Online = 2
    }
}
