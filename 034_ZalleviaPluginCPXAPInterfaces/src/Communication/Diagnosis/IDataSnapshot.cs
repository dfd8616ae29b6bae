/*
 * One timestamped measurement, held both as a typed value and as raw bytes.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    public interface IDataSnapshot<T>
    {
        long TimestampTicks { get; }

        T Value { get; }

        byte[] RawValueBytes { get; }
    }
}
