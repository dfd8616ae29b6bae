namespace System.Runtime.Serialization
{
	public interface ISerializable
	{
		/// <summary>
		/// Populates the serialization information with the data of the object.
		/// </summary>
		/// <param name="info">[out] Serialization information.</param>
		/// <param name="context">[in] Serialization context.</param>
		void GetObjectData(SerializationInfo info, StreamingContext context);
	}
}
