using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract
{
    /// <summary>
    /// Represents a <see cref="string"/> that includes a human readable text or description for the internal unique id.
    /// </summary>
    [Serializable]
    [IgnoreType]
    public struct LocalizedIdentifier : ISerializable
    {
        /// <summary>
        /// Gets the separator string that is used to separate the unique id from the text or description.
        /// </summary>
        public const string IdSeparator = "||";
        
        /// <summary>
        /// The whole identifier is stored as one string under this key and rebuilt by parsing on
        /// deserialization.
        /// </summary>
        private const string SerializationPropertyName = "Value";

        /// <summary>
        /// An empty <see cref="LocalizedIdentifier"/> object (<see cref="Id"/> = <c>null</c>, <see cref="Text"/> = <see cref="string.Empty"/>)
        /// </summary>
        public static readonly LocalizedIdentifier Empty;

        /// <summary>
        /// An null <see cref="LocalizedIdentifier"/> object (<see cref="Id"/> = <c>null</c>, <see cref="Text"/> = <c>null</c>)
        /// </summary>
        public static readonly LocalizedIdentifier Default;
        
        /// <summary>
        /// Readonly static fields are set here because a struct field initializer cannot call the
        /// parsing constructor.
        /// </summary>
        static LocalizedIdentifier()
        {
            Empty = new LocalizedIdentifier(string.Empty);
            Default = new LocalizedIdentifier(null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedIdentifier"/> class.
        /// </summary>
        /// <param name="value">A string representing the unique id and optional text or description.</param>
        public LocalizedIdentifier(string value)
            : this()
        {
            int index;
            // Without the separator the whole value is the text and the id is taken from the
            // text's default value.
            if (value == null || (index = value.IndexOf(IdSeparator, StringComparison.Ordinal)) == -1)
            {
                Text = new LocalizedString(value);
                Id = Text.DefaultValue;
            }
            else
            {
                // Only the first separator splits: "a||b||c" gives id "a" and text "b||c".
                Id = value.Substring(0, index);

                var text = value.Substring(index + IdSeparator.Length, value.Length - index - IdSeparator.Length);
                // Blank text falls back to the id, so "key||" and "key||  " both give text "key".
                var finalValue = string.IsNullOrWhiteSpace(text) ? Id : text;

                Text = (LocalizedString)finalValue;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizedIdentifier"/> class.
        /// </summary>
        /// <param name="id">The unique id.</param>
        /// <param name="text">The human readable description.</param>
        public LocalizedIdentifier(string id, LocalizedString text)
            : this()
        {
            Id = id;
            Text = text;
        }

        /// <summary>
        /// Deserialization reparses the string from GetObjectData, so values round-trip only as far
        /// as ToString and parsing agree.
        /// </summary>
        private LocalizedIdentifier(SerializationInfo info, StreamingContext context)
            :this((string)info.GetValue(SerializationPropertyName, typeof(string)))
        {
        }

        /// <summary>
        /// Gets the unique id.
        /// </summary>
        public string Id { get; }
        
        /// <summary>
        /// Gets the human readable description.
        /// </summary>
        public LocalizedString Text { get; }

        /// <summary>
        /// Parses the passed text and returns the parsed <see cref="LocalizedIdentifier"/> object.
        /// </summary>
        /// <param name="value">Value to parse</param>
        /// <returns>The parsed <see cref="LocalizedIdentifier"/> object</returns>
        public static LocalizedIdentifier Parse(string value)
        {
            return new LocalizedIdentifier(value);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object. </param>
        /// <returns><c>true</c> if the specified object  is equal to the current object;
        ///    otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj is LocalizedIdentifier )
            {
                var local = (LocalizedIdentifier)obj;
                return Equals(local);
            }
            return false;
        }

        /// <summary>
        /// Determines whether the specified local identifier is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object. </param>
        /// <returns><c>true</c> if the specified object  is equal to the current object;
        ///    otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(LocalizedIdentifier other)
        {
            // Ordinal id comparison plus text equality; Text is a struct field, so no null check
            // is needed here.
            return string.Equals(Id, other.Id) && Text.Equals(other.Text);
        }

        /// <summary>
        /// Determines whether the specified local identifier is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object. </param>
        /// <param name="comparison">The <see cref="StringComparison"/> to use.</param>
        /// <returns><c>true</c> if the specified object  is equal to the current object;
        ///    otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(LocalizedIdentifier other, StringComparison comparison)
        {
            return string.Equals(Id, other.Id, comparison) && Text.Equals(other.Text, comparison);
        }

        /// <summary>
        /// Serves as a hash function for self type. 
        /// </summary>
        /// <returns>A hash code.</returns>
        public override int GetHashCode()
        {
            // Without an id the hash rests on Text alone, matching Equals for identifiers whose
            // ids are both null.
            return Id == null ? Text.GetHashCode() : Id.GetHashCode() ^ Text.GetHashCode();
        }

        /// <inheritdoc />
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Stores the combined string form rather than the separate fields.
            info.AddValue(SerializationPropertyName, ToString());
        }

        /// <summary>
        /// Returns the human readable name of the object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            var text = Text.ToString();

            // When text equals the id the separator is left out, so "key" prints as "key" while
            // "key" with text "Name" prints as "key||Name".
            return text == Id ? Id : Id + IdSeparator + text;
        }

        /// <summary>
        /// Implements the equals operator.
        /// </summary>
        /// <param name="obj1">The first object.</param>
        /// <param name="obj2">The second object.</param>
        /// <returns>Returns true if the objects are equal.</returns>
        public static bool operator ==(LocalizedIdentifier obj1, LocalizedIdentifier obj2)
        {
            // Boxes both values and calls the object Equals override, which ends in the typed
            // Equals.
            return Equals(obj1, obj2);
        }

        /// <summary>
        /// Implements the not equals operator.
        /// </summary>
        /// <param name="obj1">The first object.</param>
        /// <param name="obj2">The second object.</param>
        /// <returns>Returns true if the objects are not equal.</returns>
        public static bool operator !=(LocalizedIdentifier obj1, LocalizedIdentifier obj2)
        {
            return !Equals(obj1, obj2);
        }
        
        /// <summary>
        /// Implicitly converts a string into a <see cref="LocalizedIdentifier"/> object.
        /// </summary>
        /// <param name="value">The <see cref="string"/> to convert.</param>
        /// <returns>The parsed <see cref="LocalizedIdentifier"/> object.</returns>
        public static implicit operator LocalizedIdentifier(string value)
        {
            // Every string converts through parsing, so a separator inside the string splits it
            // into id and text.
            return Parse(value);
        }
        
        /// <summary>
        /// Explicitly converts a <see cref="LocalizedIdentifier"/> into a <see cref="string"/> object.
        /// </summary>
        /// <param name="localizedId">The <see cref="LocalizedIdentifier"/> to convert.</param>
        /// <returns>The string representation of the local identifier.</returns>
        public static explicit operator string(LocalizedIdentifier localizedId)
        {
            return localizedId.ToString();
        }
    }
}
