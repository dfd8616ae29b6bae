using System;
using System.Runtime.InteropServices;

namespace Zallevia.ToolSuite
{
    /// <summary>
    /// Gives the windowed program a console to write to (the command line's error message), when it has none.
    /// </summary>
    internal static class ConsoleManager
    {
        public static void Show()
        {
            if (GetConsoleWindow() == IntPtr.Zero)
            {
                AllocConsole();
            }
        }

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetConsoleWindow();

        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool AllocConsole();
    }
}
