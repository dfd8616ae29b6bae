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
