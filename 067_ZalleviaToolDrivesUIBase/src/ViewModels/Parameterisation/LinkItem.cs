using System;
using System.Collections.Generic;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.Tool.CommonUIComponents.Helpers;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public class LinkItem
    {
        private readonly INavigationService _navigationService;
        private readonly string _navigationContextKey;
        private readonly string _navigationPageKey;

        public LinkItem(INavigationService navigationService, string navigationContextKey, string navigationPageKey, string title)
        {
            _navigationService = navigationService;
            _navigationContextKey = navigationContextKey;
            _navigationPageKey = navigationPageKey;
            Title = title;
            GoToPage = new RelayCommand(o =>
            {
                // With no navigation service the command does nothing. Context "drive" and page
                // "limits" give the URI "local:drive/limits".
                _navigationService?.NavigateToAsync(new Uri("local:" + _navigationContextKey + "/" + _navigationPageKey));
            }, null);
        }

        /// <summary>
        /// A link that also hands the page a value (e.g. which controller section of the closed loop page to open): the
        /// value goes into the query of the navigation URI ("local:context/page?key=value").
        /// </summary>
        public LinkItem(INavigationService navigationService, string navigationContextKey, string navigationPageKey, string title, KeyValuePair<string, string> parameter)
            : this(navigationService, navigationContextKey, navigationPageKey + "?" + Uri.EscapeDataString(parameter.Key ?? string.Empty) + "=" + Uri.EscapeDataString(parameter.Value ?? string.Empty), title)
        {
        }

        public string Title { get; }
        public RelayCommand GoToPage { get; }
    }
}
