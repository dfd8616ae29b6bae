/*
 * Event data reporting that a command has started or finished and whether it succeeded; the
 * expired-lifespan flag can only be set from inside the assembly.
 */
using System;
using Zallevia.EditorSDK;

namespace Zallevia.Scan
{
    public class CommandEventArgs : EventArgs
    {
        public Commands Command { get; private set; }
        public bool Succeded { get; private set; }
        public bool Started { get; private set; }
        public bool Finished { get; private set; }
        public bool LifeSpanExpired { get; private set; }

        public CommandEventArgs(Commands command, bool started, bool succeded)
        {
            this.Command = command;
            Succeded = succeded;
            Started = started;
            // Finished is always the inverse of Started, so started=false yields Finished=true.
            Finished = !started;
        }

        internal CommandEventArgs(Commands command, bool started, bool succeded, bool lifeSpanExpired)
            : this(command, started, succeded)
        {
            LifeSpanExpired = lifeSpanExpired;
        }
    }
}
