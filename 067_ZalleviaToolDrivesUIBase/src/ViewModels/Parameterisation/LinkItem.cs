using System;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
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

        public string Title { get; }
        public RelayCommand GoToPage { get; }
    }
}
