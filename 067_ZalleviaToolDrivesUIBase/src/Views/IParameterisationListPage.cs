/*
 * Internal contract for a page that exposes its display state and separate WPF list and page
 * elements.
 */
using System.Windows;
using Zallevia.Tool.Drives.Interfaces.UserInterface;

namespace Zallevia.Tool.Drives.UIBase.Views
{
    internal interface IParameterisationListPage
    {
        PageState PageStateDisplay { get; }

        FrameworkElement ListContent { get; }

        FrameworkElement PageContent { get; }
    }
}
