namespace Zallevia.Plugin.CPX_AP.Data
{
    /// <summary>
    /// A predefined CI command of the debug console: the command text, what it does and the bus interface type it
    /// belongs to (the console groups the list by it).
    /// </summary>
    public class CiCommand
    {
        public CiCommand(string cmd, string description, CiType type)
        {
            Cmd = cmd;
            Description = description;
            Type = type;
        }

        public string Cmd { get; }

        public string Description { get; }

        public CiType Type { get; }

        /// <summary>
        /// "command | description": the console sends the part before the '|'.
        /// </summary>
        public override string ToString()
        {
            return $"{Cmd} | {Description}";
        }
    }
}
