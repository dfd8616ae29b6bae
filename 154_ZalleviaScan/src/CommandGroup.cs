/*
 * Groups commands and nested command groups into a tree, where each node carries a name, an icon
 * and a flag for hiding it on a ribbon. The constructor starts both lists empty, but the public
 * setters let callers replace them, including with null.
 */
using System.Drawing;
using System.Collections.Generic;

namespace Zallevia.Scan
{
    public class CommandGroup
    {
        public CommandGroup()
        {
            Commands = new List<Command>();
            CommandGroups = new List<CommandGroup>();
        }

        public string Name
        {
            get;
            set;
        }

        public Icon Icon
        {
            get;
            set;
        }

        public bool HideOnRibbon
        {
            get;
            set;
        }

        public List<Command> Commands
        {
            get;
            set;
        }

        public List<CommandGroup> CommandGroups
        {
            get;
            set;
        }

        /// <summary>
        /// Tools, Web and Service add no members; they differ from the base only by type.
        /// </summary>
        public class Tools : CommandGroup
        {
            public Tools()
                : base()
            {
            }
        }

        public class Web : CommandGroup
        {
            public Web()
                : base()
            {
            }
        }

        public class Service : CommandGroup
        {
            public Service()
                : base()
            {
            }
        }
    }
}
