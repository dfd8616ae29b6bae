/*
 * Carries one command sent over a connection, its answer or error text, and whether it failed.
 */
using System;
namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    public class CommandSentEventArgs : EventArgs
    {
        public string Command { get; set; }
        public string Answer { get; set; }
        public bool HasFailed { get; set; }
    }
}
