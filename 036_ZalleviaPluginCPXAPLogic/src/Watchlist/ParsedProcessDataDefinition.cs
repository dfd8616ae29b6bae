/*
 * Pairs a parsed process-data address with a display name and an optional description; all three
 * are fixed at construction.
 */
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public class ParsedProcessDataDefinition
    {
        public ParsedProcessDataAddress Address { get; }

        public string Name { get; }

        public string Description { get; }

        /// <summary>
        /// Description stays null when omitted, and no argument is checked.
        /// </summary>
        public ParsedProcessDataDefinition(ParsedProcessDataAddress address, string name, string description = null)
        {
            Address = address;
            Name = name;
            Description = description;
        }
    }
}
