// Stand-in for GoldParser (GOLD parsing engine): tokenizes the input with the grammar's terminals, finds the one
// derivation of the start symbol that covers all tokens, and reports it as the engine does: TokenRead for each
// token and Reduction for each rule (children before their parent), then Accept.
using System;
using System.Collections.Generic;
using System.IO;

namespace GoldParser
{
    public enum ParseMessage
    {
        Empty,
        TokenRead,
        Reduction,
        Accept,
        NotLoadedError,
        LexicalError,
        SyntaxError,
        CommentError,
        InternalError
    }

    public class Parser
    {
        private class Token
        {
            internal Symbol Symbol;
            internal string Text;
            internal int Column;
        }

        private class Node
        {
            internal Token Token;
            internal Rule Rule;
            internal Node[] Children;
        }

        private class Entry
        {
            internal object SyntaxNode;
        }

        private readonly string input;
        private readonly Grammar grammar;
        private Queue<Node> steps;
        private readonly List<Entry> stack = new List<Entry>();
        private Entry[] reduction = new Entry[0];
        private Entry current;
        private int furthest;
        private bool done;

        public Parser(TextReader reader, Grammar grammar)
        {
            input = reader.ReadToEnd();
            this.grammar = grammar;
        }

        public bool TrimReductions { get; set; }
        public Symbol TokenSymbol { get; private set; }
        public string TokenText { get; private set; }
        public int LinePosition { get; private set; }
        public Rule ReductionRule { get; private set; }
        public int ReductionCount { get { return reduction.Length; } }

        public object TokenSyntaxNode
        {
            get { return current == null ? null : current.SyntaxNode; }
            set { if (current != null) current.SyntaxNode = value; }
        }

        public object GetReductionSyntaxNode(int index)
        {
            return reduction[index].SyntaxNode;
        }

        public ParseMessage Parse()
        {
            if (grammar == null || grammar.StartSymbol == null)
                return ParseMessage.NotLoadedError;
            if (done)
                return ParseMessage.Empty;
            if (steps == null)
            {
                var tokens = new List<Token>();
                for (int position = 0; position < input.Length;)
                {
                    Token token = null;
                    foreach (Symbol terminal in grammar.Terminals)
                    {
                        var match = terminal.Pattern.Match(input, position);
                        if (match.Success && match.Length > 0 && (token == null || match.Length > token.Text.Length))
                            token = new Token { Symbol = terminal, Text = match.Value, Column = position };
                    }
                    if (token == null)
                    {
                        SetToken(null, input.Substring(position, 1), position);
                        done = true;
                        return ParseMessage.LexicalError;
                    }
                    tokens.Add(token);
                    position += token.Text.Length;
                }
                Node tree = null;
                foreach (var result in Derive(grammar.StartSymbol, tokens, 0, 0))
                {
                    if (result.Value == tokens.Count)
                    {
                        tree = result.Key;
                        break;
                    }
                }
                if (tree == null)
                {
                    done = true;
                    if (furthest < tokens.Count)
                        SetToken(tokens[furthest].Symbol, tokens[furthest].Text, tokens[furthest].Column);
                    else
                        SetToken(null, string.Empty, input.Length);
                    return ParseMessage.SyntaxError;
                }
                steps = new Queue<Node>();
                Order(tree);
            }
            if (steps.Count == 0)
            {
                done = true;
                return ParseMessage.Accept;
            }
            Node step = steps.Dequeue();
            if (step.Token != null)
            {
                SetToken(step.Token.Symbol, step.Token.Text, step.Token.Column);
                current = new Entry();
                stack.Add(current);
                return ParseMessage.TokenRead;
            }
            ReductionRule = step.Rule;
            reduction = stack.GetRange(stack.Count - step.Children.Length, step.Children.Length).ToArray();
            stack.RemoveRange(stack.Count - step.Children.Length, step.Children.Length);
            current = new Entry();
            stack.Add(current);
            return ParseMessage.Reduction;
        }

        private void SetToken(Symbol symbol, string text, int column)
        {
            TokenSymbol = symbol;
            TokenText = text;
            LinePosition = column + 1 + text.Length;
        }

        // Children first, then the rule; with TrimReductions a rule of one nonterminal passes its child on.
        private void Order(Node node)
        {
            if (node.Token != null)
            {
                steps.Enqueue(node);
                return;
            }
            foreach (Node child in node.Children)
                Order(child);
            if (!(TrimReductions && node.Children.Length == 1 && node.Children[0].Token == null))
                steps.Enqueue(node);
        }

        // Every derivation of the symbol from the token at start, with the index after it.
        private IEnumerable<KeyValuePair<Node, int>> Derive(Symbol symbol, List<Token> tokens, int start, int depth)
        {
            if (depth > 10000)
                throw new InvalidOperationException("Grammar recursion too deep.");
            if (symbol.IsTerminal)
            {
                if (start < tokens.Count && tokens[start].Symbol == symbol)
                    yield return new KeyValuePair<Node, int>(new Node { Token = tokens[start] }, start + 1);
                else if (start > furthest)
                    furthest = start;
                yield break;
            }
            foreach (Rule rule in grammar.Rules)
            {
                if (rule.Head != symbol)
                    continue;
                foreach (var result in DeriveSequence(rule.Symbols, 0, tokens, start, depth + 1))
                    yield return new KeyValuePair<Node, int>(new Node { Rule = rule, Children = result.Key.ToArray() }, result.Value);
            }
        }

        private IEnumerable<KeyValuePair<List<Node>, int>> DeriveSequence(Symbol[] symbols, int index, List<Token> tokens, int start, int depth)
        {
            if (index == symbols.Length)
            {
                yield return new KeyValuePair<List<Node>, int>(new List<Node>(), start);
                yield break;
            }
            foreach (var first in Derive(symbols[index], tokens, start, depth))
            {
                foreach (var rest in DeriveSequence(symbols, index + 1, tokens, first.Value, depth))
                {
                    rest.Key.Insert(0, first.Key);
                    yield return new KeyValuePair<List<Node>, int>(rest.Key, rest.Value);
                }
            }
        }
    }
}
