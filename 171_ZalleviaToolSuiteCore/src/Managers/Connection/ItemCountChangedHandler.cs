namespace Zallevia.ToolSuite.Core.Managers.Connection
{
    /// <summary>
    /// Raised when the item count of a keyed collection changes.
    /// </summary>
    public delegate void ItemCountChangedHandler<K, V>(ItemCountChangedEventArgs<K, V> args);
}
