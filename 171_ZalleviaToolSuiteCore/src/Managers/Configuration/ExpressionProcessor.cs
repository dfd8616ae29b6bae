using Zallevia.ToolSuite.Core.Managers.Configuration.Operators;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// Processes expressions.
    /// </summary>
    public class ExpressionProcessor
    {
        /// <summary>
        /// Single shared instance; the operator table is built once in the private constructor and
        /// only read afterwards.
        /// </summary>
        public static ExpressionProcessor Instance { get; } = new ExpressionProcessor();

        // Dictionary for quick access to the operators and their respective symbols
        private readonly Dictionary<string, IOperator> _operatorLookup;

        private const string OpeningParanthesis = "(";
        private const string ClosingParanthesis = ")";

        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressionProcessor" /> class.
        /// </summary>
        private ExpressionProcessor()
        {
            var operators = new List<IOperator>
            {
                // Boolean operators
                new OpAnd(),
                new OpOr(),

                // Comparison operators
                new OpRegexMatch(),
                new OpEqual(),
                new OpNotEqual(),
                new OpGreater(),
                new OpGreaterOrEqual(),
                new OpLess(),
                new OpLessOrEqual()
            };
            // ToDictionary throws if two operators share a symbol, so every symbol must be unique.
            _operatorLookup = operators.ToDictionary(op => op.Symbol);
        }

        /// <summary>
        /// Converts the infix string to postfix string list
        /// </summary>
        /// <param name="infix">The infix.</param>
        /// <returns></returns>
        public IEnumerable<string> ToPostfix(string infix)
        {
            // Tokens come back trimmed, with blank fragments dropped, so whitespace never becomes
            // a token.
            var tokens = Tokenize(infix);

            var operatorStack = new Stack<string>();
            var postfixTokens = new List<string>();

            foreach (var token in tokens)
            {
                // Anything that is not an operator or parenthesis counts as a value here,
                // including variable names, which go straight to the output.
                if (IsValue(token))
                {
                    postfixTokens.Add(token);
                }
                else if (_operatorLookup.TryGetValue(token, out IOperator currentOperator))
                {
                    while (true)
                    {
                        // A "(" on the stack is not in the operator table, so popping stops there
                        // and never crosses an open group.
                        if (operatorStack.Count <= 0 || !_operatorLookup.TryGetValue(operatorStack.Peek(), out IOperator topOperator))
                        {
                            break;
                        }

                        // A higher-precedence operator already on the stack is emitted before the
                        // incoming one is pushed.
                        var comp = currentOperator.Precedence.CompareTo(topOperator.Precedence);
                        if (comp < 0)
                        {
                            postfixTokens.Add(operatorStack.Pop());
                        }
                        else if (comp == 0)
                        {
                            // Left-associative operators of equal precedence are emitted first, so
                            // "a OP b OP c" groups as "(a OP b) OP c".
                            if (!currentOperator.IsRightAssociative)
                            {
                                postfixTokens.Add(operatorStack.Pop());
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    operatorStack.Push(token);
                }
                else if (token == OpeningParanthesis)
                {
                    operatorStack.Push(token);
                }
                else if (token == ClosingParanthesis)
                {
                    var topOfStack = "";
                    // Pops until "(" is found, and "(" itself is discarded; the initial empty
                    // string leaves the check below failing when the stack is empty.
                    while (operatorStack.Count > 0 && (topOfStack = operatorStack.Pop()) != OpeningParanthesis)
                    {
                        postfixTokens.Add(topOfStack);
                    }

                    // Also reached when the stack ran out without finding "(", for example "a ==
                    // b)".
                    if (topOfStack != OpeningParanthesis)
                    {
                        throw new ArgumentException("No matching left parenthesis.");
                    }
                }
                else
                {
                    throw new ArgumentException("Unknown type for token: " + token);
                }
            }

            while (operatorStack.Count > 0)
            {
                var topOperator = operatorStack.Pop();
                // Only an unmatched "(" can remain here that is not an operator, for example "(a
                // == b".
                if (!IsOperator(topOperator))
                {
                    throw new ArgumentException("No matching right parenthesis.");
                }

                postfixTokens.Add(topOperator);
            }

            return postfixTokens;
        }

        /// <summary>
        /// Evaluates the specified postfix tokens.
        /// </summary>
        /// <param name="postfixTokens">The postfix tokens.</param>
        /// <param name="variables">The variables.</param>
        /// <returns></returns>
        /// <exception cref="ArgumentException">Cannot parse token {token}</exception>
        public bool Evaluate(IEnumerable<string> postfixTokens, Dictionary<string, object> variables)
        {
            var tokens = new List<object>();

            foreach (var token in postfixTokens)
            {
                // Variables are looked up before literals, so a variable named like a literal
                // (such as true) takes its value from the dictionary.
                if (variables.ContainsKey(token))
                {
                    tokens.Add(variables[token]);
                }
                else if (IsOperator(token))
                {
                    tokens.Add(_operatorLookup[token]);
                }
                else
                {
                    // Tokens that are neither variables nor literals throw here, so every variable
                    // an expression uses must be present in the dictionary.
                    tokens.Add(ParseValueToken(token));
                }
            }

            var stack = new Stack();

            foreach (var token in tokens)
            {
                if (token is IOperator op)
                {
                    // The right operand is on top, so it is popped first; for "a b >" this gives
                    // Evaluate(a, b), that is a > b.
                    var val2 = stack.Pop();
                    var val1 = stack.Pop();

                    var result = op.Evaluate(val1, val2);
                    stack.Push(result);
                }
                else
                {
                    stack.Push(token);
                }
            }

            // Throws if the final result is not a bool, and an empty token list leaves nothing to
            // pop.
            return (bool)stack.Pop();
        }

        /// <summary>
        /// Parses the value token.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException">Cannot parse token {token}</exception>
        private static object ParseValueToken(string token)
        {
            if (TryParseValueToken(token, out object result))
            {
                return result;
            }

            throw new ArgumentException($"Cannot parse token {token}");
        }

        /// <summary>
        /// Tries the parse value token.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="val"></param>
        /// <returns></returns>
        private static bool TryParseValueToken(string token, out object val)
        {
            // check if it is a string
            if (token.StartsWith("\"") && token.EndsWith("\""))
            {
                // Trim removes every leading and trailing quote, not just one pair.
                val = token.Trim('"');
                return true;
            }

            // check if it is a bool
            if (bool.TryParse(token, out bool resultBool))
            {
                val = resultBool;
                return true;
            }

            // check if it is an int
            if (int.TryParse(token, out int resultInt))
            {
                val = resultInt;
                return true;
            }

            // check if it is a decimal
            if (decimal.TryParse(token, System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out var resultDecimal))
            {
                val = resultDecimal;
                return true;
            }

            val = null;
            return false;
        }

        /// <summary>
        /// Determines whether the specified token is an operator.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>
        ///   <c>true</c> if the specified token is an operator; otherwise, <c>false</c>.
        /// </returns>
        private bool IsOperator(string token)
        {
            return _operatorLookup.ContainsKey(token);
        }

        /// <summary>
        /// Determines whether the specified token is a value and not an operator.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns>
        ///   <c>true</c> if the specified token is a value; otherwise, <c>false</c>.
        /// </returns>
        private bool IsValue(string token)
        {
            if (_operatorLookup.ContainsKey(token))
            {
                return false;
            }

            if (token == OpeningParanthesis)
            {
                return false;
            }

            if (token == ClosingParanthesis)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tokenizes the string to an array of strings.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        private string[] Tokenize(string input)
        {
            var operatorsAndParanthesis = _operatorLookup.Keys.Concat(new[] { OpeningParanthesis, ClosingParanthesis });
            // Longer symbols come first in the alternation so that a two-character operator such
            // as ">=" matches before its one-character prefix ">".
            var orderedByLengthDescending = operatorsAndParanthesis.OrderByDescending(d => d.Length);
            var escaped = orderedByLengthDescending.Select(d => Regex.Escape(d));

            // Regex.Split keeps the captured delimiters, so the operators and quoted strings stay
            // in the result as tokens; a quoted string is matched as a whole, which keeps operator
            // characters inside it from splitting it.
            var stringLiteralRegex = "(\".*?\"|" + string.Join("|", escaped.ToArray()) + ")";

            // IgnorePatternWhitespace drops any unescaped space in a symbol from the pattern; the
            // 300 ms timeout throws RegexMatchTimeoutException on pathological input.
            var tokens = Regex
                .Split(input, stringLiteralRegex, RegexOptions.IgnorePatternWhitespace, TimeSpan.FromMilliseconds(300))
                .Where(t => !string.IsNullOrWhiteSpace(t))
                .Select(t => t.Trim())
                .ToArray();

            return tokens;
        }

        /// <summary>
        /// Gets the name of the variables.
        /// </summary>
        /// <param name="tokens">The tokens.</param>
        /// <returns></returns>
        public IEnumerable<string> GetVariableNames(IEnumerable<string> tokens)
        {
            var variables = new List<string>();

            foreach (var token in tokens)
            {
                if (IsValue(token))
                {
                    // Variable names are the value tokens that do not parse as string, bool or
                    // number literals; duplicates are kept.
                    if (!TryParseValueToken(token, out _))
                    {
                        variables.Add(token);
                    }
                }
            }

            return variables;
        }
    }
}
