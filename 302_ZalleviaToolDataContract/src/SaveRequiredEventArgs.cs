namespace Zallevia.ToolData.Contract
{
    using System.Runtime.Serialization;

    /// <summary>
    /// An event args for the save required event.
    /// </summary>
    [DataContract]
    public class SaveRequiredEventArgs : System.EventArgs
    {
        /// <summary>
        /// Gets or sets a value indicating whether a save is required.
        /// </summary>
        public virtual bool IsSaveRequired { get; set; }
    }
}
