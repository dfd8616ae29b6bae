namespace Zallevia.Tool.Common.Interfaces
{
    /// <summary>
    /// The property is settable, so the online state is pushed into the implementer from outside.
    /// </summary>
    public interface INeedOnlineState
    {
        /// <summary>
        /// Indicates is online state helper is not null and it global state set to online.
        /// </summary>
        bool IsOnline { get; set; }
    }
}
