using System;
using Zallevia.ToolSuite.ViewModels.TopologyDesigner;
using System.Windows;

namespace Zallevia.ToolSuite.ViewModels
{
    /// <summary>
    /// this class provides additional information for the window state changed events.
    /// Includes the old and the new window state
    /// </summary>
    public class WindowStateEventArgs : EventArgs
    {
        public WindowState OldState { get; }

        public WindowState NewState { get; }

        /// <summary>
        /// Both states are captured at construction and are read-only afterwards, so handlers see a
        /// fixed transition.
        /// </summary>
        public WindowStateEventArgs(WindowState oldState, WindowState newState)
        {
            OldState = oldState;
            NewState = newState;
        }
    }
}
