using System;

namespace Zallevia.Connection.Contract.Trace
{
    /// <summary>
    /// Describes a traced signal.
    /// </summary>
    [Serializable]
    public struct SignalInfo
    {
        /// <summary>
        /// Creates a new instance of <see cref="SignalInfo"/>
        /// </summary>
        /// <param name="text">Address text</param>
        /// <param name="name">Name</param>
        /// <param name="description">Description</param>
        /// <param name="category">Category</param>
        public SignalInfo(string text, string name, string description, string category)
        {
            // The text parameter fills AddressText, not Name. The names differ, so use named
            // arguments or keep this order: text, name, description, category.
            this.AddressText = text;
            this.Name = name;
            this.Description = description;
            // All fields may be null. A default instance has every field null.
            this.Category = category;
        }

        /// <summary>
        /// Gets the address text.
        /// </summary>
        public string AddressText { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Gets the category.
        /// </summary>
        public string Category { get; }
    }
}
