/*
 * Implementers get a settable factory that returns the time-measure information manager when
 * invoked.
 */
namespace Zallevia.Commissioning.Common.Interfaces.TimeMeasurement
{
    public interface INeedTimeMeasureInformationManager
    {
        System.Func<ITimeMeasureInformationManager> TimeMeasureInformationManager { get; set; }
    }
}
