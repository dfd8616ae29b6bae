/*
 * Parses a command-line string with a grammar read from an embedded resource and groups its
 * arguments under switch names. Parse runs the parser one step at a time. It makes a leaf node for
 * each token read and an inner node for each rule reduction, built from the child nodes the parser
 * returns. On Accept it passes the root node to Interpret. Interpret walks the tree depth-first
 * and passes two values by reference through the recursion: the list that currently receives
 * arguments, and a flag that is set after a "/" token.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GoldParser;

namespace Zallevia.Scan.DeviceTool
{
    public class CommandLineParser
    {
        /// <summary>
        /// A node is either a leaf, which has a Symbol and a Token, or an inner node, which has a
        /// Rule and child Nodes. Each constructor fills only one of these pairs, so Interpret
        /// treats a null Rule as meaning a leaf.
        /// </summary>
        class CommandLineNode
        {
            internal CommandLineNode(Symbol symbol, string token)
            {
                Symbol = symbol;
                Token = token;
            }
            internal CommandLineNode(Rule rule, CommandLineNode[] nodes)
            {
                Rule = rule;
                Nodes = nodes;
            }

            internal Symbol Symbol { get; private set; }
            internal string Token { get; private set; }
            internal Rule Rule { get; private set; }
            internal CommandLineNode[] Nodes { get; private set; }
        }

        private static readonly Grammar commandGrammar;
        /// <summary>
        /// Assigns commandGrammar for every resource name ending in CmdParserGrammar.cgt, so the
        /// last match is kept. If no name matches, the field stays null.
        /// </summary>
        static CommandLineParser()
        {
            foreach (string name in typeof(CommandLineParser).Assembly.GetManifestResourceNames())
            {
                if (name.EndsWith("CmdParserGrammar.cgt"))
                    commandGrammar = new Grammar(new BinaryReader(typeof(CommandLineParser).Assembly.GetManifestResourceStream(name)));
            }
        }

        /// <summary>
        /// Walks the tree in order and fills the dictionary. A "/" sets the flag, and the next
        /// Unquoted_String becomes a key with a new list, which then receives the following
        /// strings. For example, "/port COM3 /v" gives port:[COM3] and v:[]. Because commands.Add
        /// is used, a repeated switch name throws.
        /// </summary>
        private static void Interpret(CommandLineNode node, Dictionary<string, List<string>> commands, ref List<string> currentArgumentList, List<string> unboundArguments, ref bool command) 
        {
            if (node.Rule != null)
            {
                // Every inner node clears the flag before its children are visited. The flag
                // survives only between the "/" and the name inside the same <Name> node, because
                // no rule node sits between them.
                command = false; 
                // The cases compare against the rule's text form, so they must match the grammar's
                // rule text exactly. A rule that matches no case falls to default, and its whole
                // subtree is skipped.
                switch (node.Rule.ToString())
                {
                    case "<Name> ::= OptionFlag Unquoted_String":
                        foreach (var child in node.Nodes)
                            Interpret(child, commands, ref currentArgumentList, unboundArguments, ref command);
                        break;
                    case "<String> ::= Unquoted_String":
                    case "<String> ::= Quoted_String":
                        Interpret(node.Nodes[0], commands, ref currentArgumentList, unboundArguments, ref command);
                        break;
                    case "<Argument> ::= <String>":
                    case "<Argument> ::= <Name>":
                        Interpret(node.Nodes[0], commands, ref currentArgumentList, unboundArguments, ref command);
                        break;
                    case "<Arguments> ::= <Argument> Sep <Arguments>":
                        foreach (var child in node.Nodes)
                            Interpret(child, commands, ref currentArgumentList, unboundArguments, ref command);
                        break;
                    case "<Arguments> ::= <Argument>":
                        Interpret(node.Nodes[0], commands, ref currentArgumentList, unboundArguments, ref command);
                        break;
                    case "<Commandline> ::= <Arguments> NewLine":
                    case "<Commandline> ::= <Arguments>":
                        Interpret(node.Nodes[0], commands, ref currentArgumentList, unboundArguments, ref command);
                        break;
                    default:
                        break;
                };
            }
            else
            {
                if (node.Symbol.Name == "{Sep}")
                {
                    command = false;
                }
                else if (node.Token == "/")
                {
                    command = true;
                }
                else if(command && node.Symbol.Name == "Unquoted_String")
                {
                    currentArgumentList = new List<string>();
                    commands.Add(node.Token, currentArgumentList);
                    command = false;
                }
                else 
                {
                    if ((node.Symbol.Name == "Unquoted_String" || node.Symbol.Name == "Quoted_String"))
                    {
                        // Trims every leading and trailing double quote from a quoted token, so
                        // "\"a b\"" becomes a b.
                        string token = node.Symbol.Name == "Quoted_String" ? node.Token.TrimStart('\"').TrimEnd('\"') : node.Token;
                        // Strings read before the first switch have no current list and are
                        // collected as unbound arguments.
                        if (currentArgumentList == null)
                            unboundArguments.Add(token);
                        else
                            currentArgumentList.Add(token);
                    }
                    command = false;
                }
            }
        }

        /// <summary>
        /// Starts each walk with the flag cleared and no current list.
        /// </summary>
        private static void Interpret(CommandLineNode node, Dictionary<string, List<string>> commands, List<string> unboundArguments)
        {
            bool command = false;
            List<string> currentList = null;
            Interpret(node, commands, ref currentList, unboundArguments, ref command);
        }

        public static Dictionary<string, List<string>> Parse(string args, out List<string> unboundArguments)
        {
            var parser = new Parser(new StringReader(args), commandGrammar);
            // Keeps single-child reductions such as <Argument> ::= <String> as their own nodes, so
            // each case in Interpret's switch can occur.
            parser.TrimReductions = false;

            // Parse the input stream
            Dictionary<string,List<string>> resultCommands = new Dictionary<string, List<string>>();
            unboundArguments = new List<string>();
            bool done = false;
            while (!done)
            {
                switch (parser.Parse())
                {
                    case ParseMessage.Accept: // Accept
                        Interpret(parser.TokenSyntaxNode as CommandLineNode, resultCommands, unboundArguments);
                        done = true;
                        break;
                    case ParseMessage.InternalError: // Internal error
                        Console.WriteLine("Internal error while parsing the command line arguments.\r\n");
                        return null;
                    case ParseMessage.LexicalError: // Lexical error
                        Console.WriteLine(string.Format("Lexical error in token '{0}' while parsing the command line arguments.", parser.TokenText));
                        return null;
                    case ParseMessage.SyntaxError: // Syntax error
                        // With an empty token at position 1, no position is printed. Otherwise the
                        // position is the token's start: for example, LinePosition 12 with token
                        // "ab" gives 10.
                        if (parser.LinePosition == 1 && parser.TokenText.Length == 0)
                            Console.WriteLine(string.Format("Syntax error in command line args '{0}' at token '{1}'.", args, parser.TokenText));
                        else
                            Console.WriteLine(string.Format("Syntax error in command line args '{0}' (token '{1}') at position {2}.", args, parser.TokenText, parser.LinePosition - parser.TokenText.Length));
                        return null;
                    case ParseMessage.NotLoadedError: // Not loaded error
                        throw new SystemException("Grammar not loaded!");
                    // Empty input returns null, the same result as a parse error.
                    case ParseMessage.Empty:
                        return null;
                    case ParseMessage.TokenRead: // Token Read
                        // Attaches the leaf to the token so that a later reduction can get it back
                        // through GetReductionSyntaxNode.
                        parser.TokenSyntaxNode = new CommandLineNode(parser.TokenSymbol, parser.TokenText);
                        break;
                    case ParseMessage.Reduction: // Rule Reduction
                        // Collects the children in rule order, because Interpret depends on that
                        // order (for example, "/" before the name).
                        CommandLineNode[] childNodes = new CommandLineNode[parser.ReductionCount];
                        // Fill it with all the child nodes created in the previous reductions
                        for (int childIndex = 0; childIndex < childNodes.Length; childIndex++)
                            childNodes[childIndex] = parser.GetReductionSyntaxNode(childIndex) as CommandLineNode;
                        // Assign the new node
                        parser.TokenSyntaxNode = new CommandLineNode(parser.ReductionRule, childNodes);
                        break;
                }
            }
            // Reached only after Accept; every error case returns or throws earlier.
            return resultCommands;
        }
    }
}
