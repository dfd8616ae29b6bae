/*
 * Models an internal parameter address made of one numeric Id segment, shown as "I" followed by
 * the Id. Equality, hashing and ordering use only the Id, so two addresses with equal Ids but
 * different TypeString values are equal and compare as 0. Segment access by index 0 or key "Id"
 * converts the Id with Converter.Cast, and any other index or key gives the default of T.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Addresses;
using Zallevia.ProductDefinition.Helpers;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.InternalParametersHandling.Addresses
{
    public class InternalParameterAddress : BaseAddress, IParameterAddress
    {
        [Obsolete("Use the typeString free constructor instate. Interpreters are still using this constructor for backwards compatibility.")]
        public InternalParameterAddress(string typeString,
                                              uint id)
        {
            TypeString = typeString;
            Id = id;
        }

        public InternalParameterAddress(uint id)
        {
            Id = id;
        }

        [Obsolete(
            "TypeString is not needed. Use parameter.DataTypeDefinition.Name.DefaultValue instate, which is the same when TypeString is not Null.")]
        public string TypeString { get; }

        public uint Id { get; }

        public override uint SegmentCount => 1;

        public override string VisualAddressPrefix => "I";

        /// <summary>
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>-1, 0 or 1 by comparing the ids, and null if a non-compatible object was passed.</returns>
        protected override int? CompareTo(BaseAddress obj)
        {
            var other = obj as InternalParameterAddress;
            if (other == null)
                return null;
            // Ids are compared as unsigned numbers, not text, so I2 sorts before I10.
            if (Id < other.Id)
                return -1;
            if (Id > other.Id)
                return 1;
            return 0;
        }

        public override string this[int index] => GetSegmentAs<string>(index);

        public override string this[string key] => GetSegmentAs<string>(key);

        public override T GetSegmentAs<T>(int index)
        {
            switch (index)
            {
                case 0:
                    return Converter.Cast<T>(Id);
            }

            // Any index other than 0 falls through here, so this[1] returns null for string.
            return default;
        }

        public override T GetSegmentAs<T>(string key)
        {
            switch (key)
            {
                case "Id":
                    return Converter.Cast<T>(Id);
            }

            return default;
        }

        public override bool Equals(object other)
        {
            var address = other as InternalParameterAddress;
            if (address == null)
                return false;

            return Id == address.Id;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Id);
        }

        public override string ToString()
        {
            // An Id of 42 gives "I42", the same letter as VisualAddressPrefix.
            return "I" + Id;
        }
    }
}
