namespace Zallevia.ComponentData.Device
{
    using Zallevia.Plugin.Contract.Annotations;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Linq;

    /// <summary>
    /// Alternative Identifications for <see cref="DeviceDescription.DeviceIdentification"/>. 
    /// </summary>
    /// <remarks>
    /// Text serialization of this class is IRIDI encoded.
    /// External languages should normally use <see cref="ToString()"/>
    /// </remarks>
    [Serializable]
    [IgnoreType]
    public sealed class AlternativeIdentifications : IReadOnlyList<AlternativeIdentification>, ISerializable
    {
        /// <summary>
        /// Items are joined and split on this character, so a single item whose text contains a
        /// comma does not survive a round trip through ToString and Parse.
        /// </summary>
        private const char ItemSeparator = ',';

        private readonly List<AlternativeIdentification> _items;

        /// <summary>
        /// Parses a list of  <see cref="AlternativeIdentification"/>
        /// </summary>
        public static AlternativeIdentifications Parse(string value)
        {
            return new AlternativeIdentifications(value);
        }

        /// <summary>
        /// Create from a serialized value (IRIDI Encoded)
        /// </summary>
        /// <param name="serializedValue"></param>
        private AlternativeIdentifications(string serializedValue)
        {
            _items = new List<AlternativeIdentification>();
            // A null or empty string yields an empty list rather than one empty item; Split would
            // otherwise return a single empty entry.
            if (string.IsNullOrEmpty(serializedValue))
            {
                return;
            }
            // "a,b,,c" splits into four parts, and the empty third part is still handed to
            // AlternativeIdentification.Parse.
            foreach (var item in serializedValue.Split(ItemSeparator))
            {
                _items.Add(AlternativeIdentification.Parse(item));
            }
        }

        /// <summary>
        /// Text deserialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        private AlternativeIdentifications(SerializationInfo info, StreamingContext context) : this((string)info.GetValue("AltIds", typeof(string))) { }

        /// <summary>
        /// Create from a collection of Items
        /// </summary>
        public AlternativeIdentifications(IEnumerable<AlternativeIdentification> values)
        {
            if (values == null)
            {
                throw new ArgumentNullException(nameof(values));
            }
            // The sequence is copied once here, so later changes to the caller's collection do not
            // affect this list.
            _items = values.ToList();
        }

        /// <inheritdoc />
        public IEnumerator<AlternativeIdentification> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        /// <inheritdoc />
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        /// <summary>
        /// If the items are in an Other format the result is IRIDI encoded.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < _items.Count; i++)
            {
                sb.Append(_items[i].ToString());
                // The separator goes only between items: three items give "x,y,z", and an empty
                // list gives an empty string.
                if (i < _items.Count - 1)
                {
                    sb.Append(ItemSeparator);
                }
            }
            return sb.ToString();
        }
        /// <inheritdoc/>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Stores the same text that the deserialization constructor reads back under the
            // "AltIds" key, so both must keep that key.
            info.AddValue("AltIds", ToString());
        }

        ///<inheritdoc/>
        public int Count => _items.Count;

        ///<inheritdoc/>
        public AlternativeIdentification this[int index] => _items[index];
    }
}
