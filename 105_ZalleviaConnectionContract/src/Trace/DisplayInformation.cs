using System;

namespace Zallevia.Connection.Contract.Trace
{
    /// <summary>
    /// Name and value pair to be displayed.
    /// </summary>
    [Serializable]
    public struct DisplayInformation
    {
        /// <summary>
        /// Creates a new instance of <see cref="DisplayInformation"/>
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="value">Value</param>
        public DisplayInformation(string name, string value)
        {
            // Both values are stored as given and may be null. A default instance has both Name
            // and Value null.
            this.Name = name;
            this.Value = value;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public string Value { get; }
    }
}
