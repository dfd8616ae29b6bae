/*
 * Pairs a tab or backstage view model with a navigation key and builds "local:" URLs from them,
 * and offers static checks that a URL's key segment matches given keys. The constructor picks the
 * context segment from the view model type, so URLs take the form local:FixedTabViewModel/key or
 * local:Backstage/key.
 */
using System;
using System.Linq;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.CustomWindow.TabViewModels;

namespace Zallevia.ToolSuite.ViewModels
{
    public class ViewModelExtension
    {
        public const string ProtocolPrefix = "local:";
        public ViewModelExtension(object viewModel, string navigationKey)
        {
            if (viewModel is ITabViewModel)
            {
                ContextNavigationKey = "FixedTabViewModel";
            }
            else if (viewModel is BackstageItemViewModel)
            {
                ContextNavigationKey = "Backstage";
            }

            else
            {
                // Any other type is rejected here, so every instance has a context segment.
                throw new NotSupportedException("The Type: " + viewModel.GetType() + " is not supported");
            }
            ViewModel = viewModel;
            NavigationKey = navigationKey;
        }

        public object ViewModel { get; }

        public string NavigationKey { get; }

        public string GetNavigationUrl()
        {
            return ProtocolPrefix + ContextNavigationKey + "/" + NavigationKey;
        }

        public string GetNavigationUrlWithoutNavigationKey()
        {
            return ProtocolPrefix + ContextNavigationKey + "/";
        }

        private string ContextNavigationKey { get; }

        public static bool IsNavigationKeyInNavigationUrl(string navigationUrl, string navigationKey)
        {
            // The prefix is skipped by length, not compared: "local:Backstage/Settings" splits
            // into Backstage and Settings, two nodes, so the second is compared to the key
            // ordinally and case-sensitively.
            if (navigationUrl.Length > ProtocolPrefix.Length)
            {
                var nodesInNavigationUrl = navigationUrl.Substring(ProtocolPrefix.Length).Split('/');
                if (nodesInNavigationUrl.Length == 2 && string.Equals(nodesInNavigationUrl[1], navigationKey))
                {
                    return true;
                }
            }
            return false;

        }

        public static bool IsNavigationKeyInNavigationUrls(string navigationUrl, params string[] navigationKeys)
        {
            if (navigationUrl.Length > ProtocolPrefix.Length)
            {
                var nodesInNavigationUrl = navigationUrl.Substring(ProtocolPrefix.Length).Split('/');
                // Same rule, but true when the key segment equals any given key; a URL with extra
                // segments such as local:a/b/c yields three nodes and so false.
                if (nodesInNavigationUrl.Length == 2 && navigationKeys.Contains(nodesInNavigationUrl[1]))
                {
                    return true;
                }
            }
            return false;

        }
    }
}
