using System;
using System.Runtime.Serialization;
using System.Text;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Device
{
	/// <summary>Represents alternative part information.</summary>
	[Serializable]
	[IgnoreType]
	public struct AlternativeIdentification : ISerializable, IEquatable<AlternativeIdentification>
	{
		private const char MemberSeparator = '|';

		private AlternativeIdentification(string serializedValue)
		{
			if (serializedValue == null)
			{
				throw new ArgumentNullException(nameof(serializedValue));
			}

			var tokens = serializedValue.Split(MemberSeparator);
			OrderCode = tokens[0];
			PartNumber = tokens.Length > 1 ? tokens[1] : string.Empty;
		}

		private AlternativeIdentification(SerializationInfo info, 
		                                  StreamingContext context)
		    : this((string)info.GetValue("AltId", typeof(string)))
		{ }

		/// <summary>Parses a serialized instance of the <see cref="AlternativeIdentification"/> structure.</summary>
		/// <param name="value">The value to parse.</param>
		/// <returns>The data structure that represents a alternative part information.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="value"/> is <code>null</code>.</exception>
		public static AlternativeIdentification Parse(string value)
		{
			return new AlternativeIdentification(value);
		}

		/// <summary>Initializes a new instance of the <see cref="AlternativeIdentification"/> structure.</summary>
		/// <param name="orderCode">The order code of an alternative part.</param>
		/// <param name="partNumber">The part number of an alternative part.</param>
		public AlternativeIdentification(string orderCode, string partNumber)
		{
			OrderCode = orderCode;
			PartNumber = partNumber;
		}

		/// <summary>Gets the order code of an alternative part.</summary>
		public string OrderCode
		{
			get;
		}

		/// <summary>Gets the part number of an alternative part.</summary>
		public string PartNumber
		{
			get;
		}

		/// <summary>Gets the string representation of this instance for machine to machine communication</summary>
		public override string ToString()
		{
			return new StringBuilder().Append(OrderCode)
				.Append(MemberSeparator)
				.Append(PartNumber)
				.ToString();
		}

		/// <summary>Populates a <see cref="SerializationInfo"/> with the data needed to serialize the target object.</summary>
		/// <param name="info">The <see cref="SerializationInfo"/> to populate with data.</param>
		/// <param name="context">The destination (see <see cref="StreamingContext"/>)for this serialization.</param>
		public void GetObjectData(SerializationInfo info,
		                          StreamingContext context)
		{
			info.AddValue("AltId", ToString());
		}

		/// <summary> Returns true if this and the other instance are semantically equal.</summary>
		public bool Equals(AlternativeIdentification other)
		{
			return OrderCode == other.OrderCode && PartNumber == other.PartNumber;
		}

		/// <summary>Returns true if this and the other object are semantically equal.</summary>
		public override bool Equals(object obj)
		{
			if (obj is AlternativeIdentification)
			{
				var other = (AlternativeIdentification) obj;
				return Equals(other);
			}

			return false;
		}

		/// <summary>A hash code for this instance.</summary>
		public override int GetHashCode()
		{
			unchecked
			{
				return ((OrderCode != null ? OrderCode.GetHashCode() : 0) * 397) ^ (PartNumber != null ? PartNumber.GetHashCode() : 0);
			}
		}
	}
}
