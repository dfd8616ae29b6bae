/*
 * Declares a single asynchronous check that reports cloud availability as a bool.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System.Threading.Tasks;

    public interface ICloudAvailabilityHandler
    {
        Task<bool> CheckCloudAvailability();
    }
}
