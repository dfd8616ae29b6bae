// Stand-in for FluentCommandLineParser (Fclp): the outcome of a parse as the callers read it.
namespace Fclp
{
    public interface ICommandLineParserResult
    {
        /// <summary>True when an option was missing, unknown or had a value that could not be converted.</summary>
        bool HasErrors { get; }

        /// <summary>True when one of the help switches was given; required options are then not checked.</summary>
        bool HelpCalled { get; }

        /// <summary>One line per error.</summary>
        string ErrorText { get; }
    }
}
