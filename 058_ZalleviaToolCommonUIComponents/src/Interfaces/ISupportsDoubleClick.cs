/*
 * Contract for objects exposing a double-click event and a matching command.
 */
using System;
using System.Windows.Input;

namespace Zallevia.Tool.CommonUIComponents.Interfaces
{
    public interface ISupportsDoubleClick
    {
        event EventHandler OnDoubleClick;
        ICommand DoubleClickCommand { get; }
    }
}
