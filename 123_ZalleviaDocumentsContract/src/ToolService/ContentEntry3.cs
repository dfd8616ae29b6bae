/*
 * Interfaces for content entries that share an automation id and a title: one shows a view, one
 * runs an Action, and one is a toggle button.
 */
using System.ComponentModel;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.Documents.Contract.ToolService
{
    public interface IBaseContentEntry
    {
        string AutomationId { get; }

        string Title { get; }
    }

    public interface IDefaultContentEntry : IBaseContentEntry
    {
        ViewReference Content { get; }
    }

    public interface IActionContentEntry : IBaseContentEntry
    {
        void Action();
    }

    public interface IToggleButtonContentEntry : IBaseContentEntry, INotifyPropertyChanged
    {
        /// <summary>
        /// Through INotifyPropertyChanged, bound views can be told when IsChecked or IsEnabled
        /// changes.
        /// </summary>
        bool IsChecked { get; set; }

        bool IsEnabled { get; set; }
    }
}
