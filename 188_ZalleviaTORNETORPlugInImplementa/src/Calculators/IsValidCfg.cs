/*
 * Validates the first operand as configuration text in two stages: a regular expression must
 * consume the whole string as comments and whitespace followed by sections that each hold at least
 * one key = value line, and then the text must load through the reader from
 * ConfigurationAccessFactory without throwing. An empty string is accepted without either check.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Calculators
{
    using System;
    using Zallevia.EditorSDK.Data;
    using System.Text.RegularExpressions;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;
    using System.IO;

    /// <summary>
    /// Checks if the given string is valid configuration string (CCD/KEC).
    /// </summary>
    public class IsValidCfg : FunctionCalc
    {
        /// <summary>
        /// A (* ... *) block comment; [\d\D] matches any character including line breaks, and the
        /// lazy quantifier ends it at the first *).
        /// </summary>
        private const string BLOCK_COMMENT = "(?<BlockComment>\\(\\*[\\d\\D]*?\\*\\))";
        private const string SINGLE_COMMENT = "(?<SingleComment>//.*$)";
        private const string EMPTY_SPACE = "(?<EmptySpace>[ \\t\\r\\n]+)";
        /// <summary>
        /// A bracketed section name of word characters, dots and colons, such as [Axis.1:Main].
        /// </summary>
        private const string SECTION_HEADER = "(?<Section>\\[(?<SectionName>[\\w\\.:]+)\\])";
        /// <summary>
        /// The value is a token of word characters, dots, colons and hyphens or a double-quoted
        /// string, may be followed by a // comment, and must end at a line break or the end of
        /// input; the spaces between the groups are layout only and are ignored under
        /// IgnorePatternWhitespace.
        /// </summary>
        private const string KEY_VALUE_PAIR = @"(?<KeyValuePair>   (?<Key>[\w:\.]+)   [ \t]*=[ \t]*   (?<Value>([\w\.:-]+|""[^""]*?""))     [ \t]*    (//.*?)?    (\r?\n|$))";
        private const string NON_CONTENT = "((?<BlockComment>\\(\\*[\\d\\D]*?\\*\\))|(?<SingleComment>//.*$)|(?<EmptySpace>[ \\t\\r\\n]+))*";
        private const string REGEX_PATTERN = "((?<BlockComment>\\(\\*[\\d\\D]*?\\*\\))|(?<SingleComment>//.*$)|(?<EmptySpace>[ \\t\\r\\n]+))*" +                // ignored: comments or spaces
                                                             "(" +
                                                                "((?<BlockComment>\\(\\*[\\d\\D]*?\\*\\))|(?<SingleComment>//.*$)|(?<EmptySpace>[ \\t\\r\\n]+))*" +                // ignored: comments or spaces
                                                                "(?<Section>\\[(?<SectionName>[\\w\\.:]+)\\])" +                                                                   // show as Section, show SectionName
                                                                "(" +
                                                                    "((?<BlockComment>\\(\\*[\\d\\D]*?\\*\\))|(?<SingleComment>//.*$)|(?<EmptySpace>[ \\t\\r\\n]+))*" +            // ignored: comments or spaces
                                                                    "(?<KeyValuePair>   (?<Key>[\\w:\\.]+)   [ \\t]*=[ \\t]*   (?<Value>([\\w\\.:-]+|\"[^\"]*?\"))     [ \\t]*    (//.*?)?    (\\r?\\n|$))" +    // show as KeyValuePair, show Key and Value
                                                                    "((?<BlockComment>\\(\\*[\\d\\D]*?\\*\\))|(?<SingleComment>//.*$)|(?<EmptySpace>[ \\t\\r\\n]+))*" +            // ignored: comments or spaces
                                                                ")+" +      // require at least one key value pair after the section
                                                             ")*";
        /// <summary>
        /// Multiline lets $ end a // comment at the end of its own line.
        /// </summary>
        private static readonly Regex configExpression = new Regex(REGEX_PATTERN, RegexOptions.Multiline | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);

        protected override Variant Calculate()
        {
            string user = base.Operands[0].Var.Value.StringValue;
            if (user.Length == 0) { return true; }
            MatchCollection matches = configExpression.Matches(user);
            // The pattern can match an empty string, so a match alone proves nothing; it must
            // start at 0 and span the whole input. For Key=1 with no section, the first match is
            // empty at index 0, its length 0 differs from 5, and the result is false.
            if (matches.Count>= 1 && matches[0].Index == 0 && matches[0].Length == user.Length)
            {
                try
                {
                    IConfigurationAccess config = ConfigurationAccessFactory.CreateConfiguration();
                    config.ReadConfiguration(new StringReader(user));
                    return true;
                }
                catch
                {
                    // Any failure while reading, whatever its type, counts as invalid text.
                    return false;
                }
            }
            return false;
        }

        protected override string Operation
        {
            get { return "IsValidCfg"; }
        }

        protected override int RequiredOperands
        {
            get { return 1; }
        }

        protected override int MaxOperands
        {
            get { return this.RequiredOperands; }
        }
    }
}
