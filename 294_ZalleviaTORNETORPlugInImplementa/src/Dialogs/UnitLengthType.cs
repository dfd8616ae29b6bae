// The sensor length info dialog asks the unit type manager for the length unit of the sensor length, which it reads
// from the first axis.
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
    /// <summary>The length units the unit type manager knows by the index of their axis.</summary>
    internal static class UnitLengthType
    {
        /// <summary>The sensor length (of the first axis, the one the dialog shows).</summary>
        public const int UnitLengthType_SensorLength = 0;
    }
}
