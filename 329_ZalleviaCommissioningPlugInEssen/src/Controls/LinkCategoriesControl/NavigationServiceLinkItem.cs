/*
 * A link item whose command builds a navigation URI from the suite prefix, a context key and a
 * page key, optionally with one internal-state query pair, and asks the navigation service to go
 * there on a thread-pool thread. The page key doubles as the automation id, and the title is shown
 * to the user.
 */
using System;
using System.Threading.Tasks;

using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.LinkCategoriesControl;
using Zallevia.SuiteUI.Contract.Navigation;

using JetBrains.Annotations;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Controls.LinkCategoriesControl
{
    /// <summary>
    /// A link item that navigates to a page by means of the navigation service.
    /// </summary>
    public class NavigationServiceLinkItem : ILinkItem
    {
        /// <summary>
        /// Null unless the five-argument constructor is used; the command reads this field when it
        /// runs, not when it is built.
        /// </summary>
        private readonly System.Collections.Generic.KeyValuePair<string, string>? _internalStatePair;

        public NavigationServiceLinkItem([NotNull] INavigationService navigationService,
                                         [NotNull] string navigationContextKey,
                                         [NotNull] string navigationPageKey,
                                         [NotNull] string title)
        {
            Title = title;
            AutomationId = navigationPageKey;
            // The command parameter is ignored, and the command returns at once; the task from
            // NavigateToAsync is not awaited.
            GoToPage = new RelayCommand(o =>
                                    {
                                        Task.Run(() =>
                                                 {
                                                     // Example: context "Ctx" and page "Setup" give the
                                                     // prefix followed by ":Ctx/Setup"; with the pair
                                                     // ("mode", "edit") the result ends in
                                                     // "/Setup/InternalState?mode=edit". Key and value
                                                     // are inserted as they are, without escaping.
                                                     var uriString = $"{NavigationServiceStatics.SuiteContextPathPrefix}:{navigationContextKey}/{navigationPageKey}";
                                                     if (_internalStatePair.HasValue)
                                                     {
                                                         uriString = $"{uriString}/InternalState?{_internalStatePair.Value.Key}={_internalStatePair.Value.Value}";
                                                     }
                                                     navigationService?.NavigateToAsync(new Uri(uriString));
                                                 }
                                                );
                                    });
        }

        public NavigationServiceLinkItem([NotNull] INavigationService navigationService,
                                         [NotNull] string navigationContextKey,
                                         [NotNull] string navigationPageKey,
                                         [NotNull] string title,
                                         System.Collections.Generic.KeyValuePair<string, string> internalStatePair)
        : this(navigationService, navigationContextKey, navigationPageKey, title)
        {
            // Assigned after the chained constructor has built the command; this works because the
            // lambda reads the field only at execution time.
            _internalStatePair = internalStatePair;
        }

    #region ILinkItem

        /// <inheritdoc />
        public string Title { get; }

        /// <inheritdoc />
        public string AutomationId { get; }

        /// <inheritdoc/>
        public RelayCommand GoToPage { get; }

    #endregion
    }
}
