using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device
{
    /// <summary>
    /// ConnectionString describes the way how a device can be conneted.
    /// </summary>
    [Serializable]
    public struct ConnectionString
    {
        /// <summary>
        /// Creates a new. instance of <see cref="ConnectionString"/>
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="type">ConnectionString type</param>
        /// <param name="value">Value</param>
        /// <param name="parameters"></param>
        public ConnectionString(string name, string type, string value, params KeyValuePair<string, string>[] parameters)
        {
            // Parameters is never null, because the null-coalescing line turns a null into an
            // empty array, so readers can enumerate it without a null check. Name, Type and Value
            // are stored as given and may be null. A default(ConnectionString) skips this
            // constructor and has a null Parameters.
            this.Name = name;
            this.Type = type;
            this.Value = value;
            // Passing null explicitly for the params array is what triggers this fallback; calling
            // with no extra arguments already yields an empty array.
            this.Parameters = parameters ?? Array.Empty<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the string type.
        /// </summary>
        public string Type { get; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Gets the key-value pairs.
        /// </summary>
        public KeyValuePair<string, string>[] Parameters { get; }
    }
}
