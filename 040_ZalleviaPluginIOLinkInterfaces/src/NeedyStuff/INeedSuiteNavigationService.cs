using Zallevia.Notifications.Contract;
using System;

namespace Zallevia.Plugin.IOLink.Interfaces.NeedyStuff
{
    /// <summary>
    /// A suite navigation service for navigating between a suite page and this plugin.
    /// </summary>
    public interface INeedSuiteNavigationService
    {
        /// <summary>
        /// Gets or sets a function which returns the suite navigation service from a dependency injection container.
        /// </summary>
        Func<INotificationService> SuiteNavigationService { get; set; }
    }
}
