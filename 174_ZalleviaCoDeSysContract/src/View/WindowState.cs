using System.ComponentModel;

namespace Zallevia.CoDeSys.Contract.View
{
    /// <summary>
    /// The window state is the information whether the specific window is normal, minimized or maximized.
    /// </summary>
    public enum WindowState
    {
        /// <summary>
        /// The window is visible, but not minimized or maximized.
        /// </summary>
        [Description("The window is visible, but not minimized or maximized.")]
        Normal = 0,
        /// <summary>
        /// The window is represented as icon in the task bar.
        /// </summary>
        [Description("The window is represented as icon in the task bar..")]
        Minimized = 1,
        /// <summary>
        /// The window is visible and maximized.
        /// </summary>
        [Description("The window is visible and maximized.")]
        Maximized = 2,
    }
}
