/*
 * Holds one port cable quality reading as a value of type T, the raw bytes passed with it and a
 * timestamp in ticks, all fixed at construction.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication.Diagnosis.System.CableQualityAnalysis
{
    public class ModulePortCableQualityDataSnapshot<T> : IDataSnapshot<T>
    {
        public ModulePortCableQualityDataSnapshot(long timestampTicks, T value, byte[] rawValueBytes)
        {
            this.TimestampTicks = timestampTicks;
            this.Value = value;
            // The array reference is stored as given, so later changes to it by the caller show
            // through RawValueBytes.
            this.RawValueBytes = rawValueBytes;
        }

        public long TimestampTicks { get; }

        public T Value { get; }

        public byte[] RawValueBytes { get; }
    }
}
