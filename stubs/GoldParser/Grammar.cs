// Stand-in for GoldParser (GOLD parsing engine): a grammar read from a small plain text file instead of a compiled
// .cgt table. Lines: "! comment", "Terminal = regex" (tried at the current position, longest match wins, the first
// listed on a tie) and "<Head> ::= Symbol Symbol ..." (one alternative a line; the first rule's head is the start symbol).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace GoldParser
{
    public class Symbol
    {
        internal Symbol(string name, bool terminal, Regex pattern)
        {
            Name = name;
            IsTerminal = terminal;
            Pattern = pattern;
        }

        public string Name { get; private set; }
        internal bool IsTerminal { get; private set; }
        internal Regex Pattern { get; private set; }

        public override string ToString()
        {
            return IsTerminal ? Name : "<" + Name + ">";
        }
    }

    public class Rule
    {
        internal Rule(int index, Symbol head, Symbol[] symbols)
        {
            Index = index;
            Head = head;
            Symbols = symbols;
        }

        public int Index { get; private set; }
        internal Symbol Head { get; private set; }
        internal Symbol[] Symbols { get; private set; }

        public override string ToString()
        {
            var text = new StringBuilder(Head.ToString()).Append(" ::=");
            foreach (Symbol symbol in Symbols)
                text.Append(' ').Append(symbol);
            return text.ToString();
        }
    }

    public class Grammar
    {
        internal readonly List<Symbol> Terminals = new List<Symbol>();
        internal readonly List<Rule> Rules = new List<Rule>();
        internal Symbol StartSymbol;

        public Grammar(BinaryReader reader)
        {
            var bytes = new MemoryStream();
            reader.BaseStream.CopyTo(bytes);
            var symbols = new Dictionary<string, Symbol>();
            var ruleLines = new List<string[]>();
            foreach (string rawLine in Encoding.UTF8.GetString(bytes.ToArray()).Split('\n'))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith("!"))
                    continue;
                int rule = line.IndexOf("::=", StringComparison.Ordinal);
                if (line.StartsWith("<") && rule > 0)
                {
                    ruleLines.Add(new[] { line.Substring(0, rule).Trim() }.Concat(line.Substring(rule + 3).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)));
                    continue;
                }
                int equals = line.IndexOf('=');
                if (equals <= 0)
                    throw new InvalidDataException("Grammar line not understood: " + line);
                var terminal = new Symbol(line.Substring(0, equals).Trim(), true, new Regex(@"\G(?:" + line.Substring(equals + 1).Trim() + ")"));
                symbols.Add(terminal.Name, terminal);
                Terminals.Add(terminal);
            }
            foreach (string[] parts in ruleLines)
            {
                var symbolList = new List<Symbol>();
                for (int i = 0; i < parts.Length; i++)
                {
                    string name = parts[i].TrimStart('<').TrimEnd('>');
                    Symbol symbol;
                    if (!symbols.TryGetValue(name, out symbol))
                    {
                        if (!parts[i].StartsWith("<"))
                            throw new InvalidDataException("Undefined terminal: " + name);
                        symbol = new Symbol(name, false, null);
                        symbols.Add(name, symbol);
                    }
                    symbolList.Add(symbol);
                }
                Rules.Add(new Rule(Rules.Count, symbolList[0], symbolList.GetRange(1, symbolList.Count - 1).ToArray()));
            }
            if (Rules.Count > 0)
                StartSymbol = Rules[0].Head;
        }
    }

    internal static class ArrayExtensions
    {
        internal static string[] Concat(this string[] first, string[] second)
        {
            var result = new string[first.Length + second.Length];
            first.CopyTo(result, 0);
            second.CopyTo(result, first.Length);
            return result;
        }
    }
}
