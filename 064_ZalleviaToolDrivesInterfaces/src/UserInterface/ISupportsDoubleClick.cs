/*
 * Contract for elements that report a double click both as an event and as a bindable command.
 */
using System;
using System.Windows.Input;

namespace Zallevia.Tool.Drives.Interfaces.UserInterface
{
    public interface ISupportsDoubleClick
    {
        #region Public Events

        event EventHandler OnDoubleClick;

        #endregion Public Events

        #region Public Properties

        ICommand DoubleClickCommand { get; }

        #endregion Public Properties
    }
}
