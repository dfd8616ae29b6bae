/*
 * Defines the page view-model contract: error, warning and active-value-differs flags, suite
 * attributes, help lookup, undocking state and keyboard handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces
{
    public interface IPageViewModel : IViewModel, INotifyPropertyChanged
    {
        RelayCommand OpenContextHelpCommand { get; }
        /// <summary>
        /// Each of these three flags has both a property setter and a matching Set method declared
        /// below.
        /// </summary>
        bool HasPageError { get; set; }
        bool HasPageWarning { get; set; }
        bool HasPageActiveValueIsDifferent { get; set; }
        /// <summary>
        /// Exposed get-only; entries are written through SetSuiteAttribute as string key and value.
        /// </summary>
        IDictionary<String, String> SuiteAttributes { get; }
        String FullQualifiedHelpPageName { get; set; }
        /// <summary>
        /// A delegate, so the help file name is produced when invoked rather than stored.
        /// </summary>
        Func<string> HelpFileName { get; set; }
        /// <summary>
        /// Get-only here; the interface offers SetIsPageUndocked as its way to change it.
        /// </summary>
        bool IsPageUndocked { get; }
        StaticClassAnalysis StaticClassAnalysis { get; }
        String Title { get; set; }
        String PageKey { get; set; } // title is not very useful, since it changes dependend on context

        void SetSuiteAttribute(string key, string value);

        void SetHasPageError(bool hasError);

        void SetHasPageWarning(bool hasWarning);

        void SetHasPageActiveValueIsDifferent(bool hasActiveValueIsDifferent);
        bool ProcessKeyboardAction(ModifierKeys modifierKeys, Key dataKey);
        void SetIsPageUndocked(bool value);
    }
}
