/*
 * Contract for asking which items are available for a list of configurations, with cancellation
 * and a poll interval, and for looking up a release date by version string and element name.
 */
using Zallevia.Cloud.Interfaces;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade.Interfaces
{
    public interface IAvailabilityHandler
    {
        Task<AvailabilityResult> GetAvailableItemsAsync(List<Configuration> configurations,
        CancellationToken cancellationToken = default, System.TimeSpan pollInterval = default);

        Task<string> GetReleaseDateAsync(string versionString, string elementName);
    }
}
