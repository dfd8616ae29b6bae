using Fclp;

namespace FolderChecker
{
    // define the option a class can have in a type safe way
    public sealed class CommandlineOptions
    {
        public string Folder { get; set; }

        public string Logfile { get; set; }

        public string OutputFile { get; set; }
    }

    // define default options, and how they will be parsed
    public class CommandLineParser : FluentCommandLineParser<CommandlineOptions>
    {
        public CommandLineParser(CommandlineOptions defaults = null)
        {
            // Folder has no default, so parsing fails without it and the run ends with the usage
            // text.
            Setup(args => args.Folder).As('f', "folder").Required();
            Setup(args => args.Logfile).As('l', "logfile").SetDefault(defaults?.Logfile ?? string.Empty);
            // Defaults given to the constructor win; otherwise the whitelist is named
            // "ContractWhitelist.txt" and resolved next to the executable.
            Setup(args => args.OutputFile).As('o', "output").SetDefault(defaults?.OutputFile ?? "ContractWhitelist.txt");
        }
    }
}
