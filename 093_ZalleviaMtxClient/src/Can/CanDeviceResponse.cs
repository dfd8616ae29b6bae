/*
 * Holds one decoded device reply: the object index and subindex, the numeric value, the raw value
 * text, and whether the checksum matched. Its properties are set only through the constructor.
 */
namespace Zallevia.MtxClient.Can
{
    internal class CanDeviceResponse
    {
        public CanDeviceResponse(int index, int subIndex, long value, string stringValue, bool isValid)
        {
            Index = index;
            SubIndex = subIndex;
            Value = value;
            StringValue = stringValue;
            IsValid = isValid;
        }
        public int Index { get; private set; }
        public int SubIndex { get; private set; }
        public long Value { get; private set; }
        public string StringValue { get; private set; }
        public bool IsValid { get; private set; }
    }
}
