using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace Zallevia.EditorSDK.Data
{
	/// <summary>
	/// An expression over variables, built into a tree of calculators (Calc*) whose root is Result.
	/// Syntax (C-like precedence): | ^ &amp; == != &lt; &lt;= &gt; &gt;= &lt;&lt; &gt;&gt; + - * / % unary - ! ~,
	/// function calls Name(a, b), parentheses, constants (true/false, 12, 12u, 12l, 0x1F, 0b101, 017,
	/// 1.5, 1.5f, 1.5m, "text") and variable references: name, a.b, a[2], a[expr], this (the Link
	/// variable), parent (its parent). A reference in braces, {a.b}, makes the formula recalculate when
	/// that variable changes; a reference without braces is only read.
	/// Names are looked up among the members of the Link's parents first, then in GlobalVariables.
	/// With a Target, the target takes the result's value when the formula is built and whenever Result changes.
	/// </summary>
	public class Formula : IDisposable, ISupportInitialize
	{
		private string expression;
		private VariableCollection globalVariables;
		private CalculatorFactory calcFactory;
		private Variable link;
		private Variable target;
		private Variable result;
		private bool resultWithEvent;
		private bool initializing;
		private bool suppressResolveException;
		private string resolvingError;
		private readonly ArrayList created = new ArrayList();

		// parser state
		private string text;
		private int pos;

		public Formula()
		{
		}

		public Formula(string expression, VariableCollection globalVariables)
			: this(expression, globalVariables, null)
		{
		}

		public Formula(string expression, VariableCollection globalVariables, Variable link)
		{
			this.globalVariables = globalVariables;
			this.link = link;
			this.expression = expression;
			Build();
		}

		#region properties

		public string Expression
		{
			get { return expression; }
			set
			{
				expression = value;
				if (!initializing) Build();
			}
		}

		public VariableCollection GlobalVariables
		{
			get { return globalVariables; }
			set
			{
				if (globalVariables == value) return;
				globalVariables = value;
				if (!initializing && expression != null) Build();
			}
		}

		public CalculatorFactory CalcFactory
		{
			get { return calcFactory != null ? calcFactory : Calculator.Factory; }
			set { calcFactory = value; }
		}

		/// <summary>The variable the formula belongs to ("this"; names are looked up from its parents).</summary>
		public Variable Link
		{
			get { return link; }
			set
			{
				if (link == value) return;
				link = value;
				if (!initializing && expression != null) Build();
			}
		}

		/// <summary>Variable recalculated when the result changes.</summary>
		public Variable Target
		{
			get { return target; }
			set { target = value; }
		}

		public Variable Result
		{
			get { return result; }
		}

		public Variant Value
		{
			get { return result != null ? result.Value : null; }
		}

		/// <summary>Why the last build failed to resolve a name (null if it didn't).</summary>
		public string ResolvingError
		{
			get { return resolvingError; }
		}

		/// <summary>With this set, a name that can't be resolved doesn't throw; ResolvingError tells it.</summary>
		public bool SuppressResolveException
		{
			get { return suppressResolveException; }
			set { suppressResolveException = value; }
		}

		public bool IsInitializing
		{
			get { return initializing; }
		}

		#endregion

		public void BeginInit()
		{
			initializing = true;
		}

		public void EndInit()
		{
			initializing = false;
			Build();
		}

		public void Recalc()
		{
			if (result is Calculator)
				result.Recalc();
		}

		public override string ToString()
		{
			return expression;
		}

		#region build

		private void Build()
		{
			Release();
			resolvingError = null;
			if (expression == null) return;
			text = expression;
			pos = 0;
			try
			{
				bool withEvent;
				Variable root = ParseOr(out withEvent);
				SkipSpace();
				if (pos < text.Length)
					throw Error("unexpected '" + text[pos] + "'");
				result = root;
				resultWithEvent = withEvent || root is Calculator;
			}
			catch (ResolveException e)
			{
				Release();
				resolvingError = e.Message;
				if (!suppressResolveException)
					throw new VarException("Formula '" + expression + "': " + e.Message);
				return;
			}
			catch (VarException)
			{
				Release();
				throw;
			}
			if (resultWithEvent)
				result.ValueChanged += new EventHandler(Result_ValueChanged);
			PushValue();
		}

		private void Result_ValueChanged(object sender, EventArgs e)
		{
			PushValue();
		}

		/// <summary>Gives the result's value to the target.</summary>
		private void PushValue()
		{
			if (target == null || result == null) return;
			Variant value = result.Value;
			if (value != null)
				target.Value = value;
		}

		private void Release()
		{
			if (result != null && resultWithEvent)
				result.ValueChanged -= new EventHandler(Result_ValueChanged);
			result = null;
			for (int i = created.Count - 1; i >= 0; i--)
				((IDisposable)created[i]).Dispose();
			created.Clear();
		}

		public void Dispose()
		{
			Release();
			GC.SuppressFinalize(this);
		}

		#endregion

		#region parser

		private class ResolveException : Exception
		{
			public ResolveException(string message) : base(message) { }
		}

		private VarException Error(string message)
		{
			return new VarException("Formula '" + expression + "': syntax error at " + pos + ": " + message);
		}

		private void SkipSpace()
		{
			while (pos < text.Length && char.IsWhiteSpace(text[pos])) pos++;
		}

		private bool Accept(string token)
		{
			SkipSpace();
			if (string.CompareOrdinal(text, pos, token, 0, token.Length) != 0) return false;
			pos += token.Length;
			return true;
		}

		/// <summary>Accepts an operator unless it is the start of a longer one (e.g. "&lt;" of "&lt;=").</summary>
		private bool AcceptOp(string op, params string[] longer)
		{
			SkipSpace();
			foreach (string l in longer)
				if (string.CompareOrdinal(text, pos, l, 0, l.Length) == 0) return false;
			return Accept(op);
		}

		private void Expect(string token)
		{
			if (!Accept(token)) throw Error("'" + token + "' expected");
		}

		private Variable Calc(string operation, Variable a, bool ea, Variable b, bool eb)
		{
			Calculator calc = CalcFactory.Create(operation);
			created.Add(calc);
			calc.AddOperand(a, ea);
			if (b != null) calc.AddOperand(b, eb);
			return calc;
		}

		private delegate Variable Level(out bool withEvent);

		private Variable Binary(Level next, string[] ops, string[][] longer, out bool withEvent)
		{
			bool e1;
			Variable left = next(out e1);
			while (true)
			{
				int found = -1;
				for (int i = 0; i < ops.Length; i++)
					if (AcceptOp(ops[i], longer[i])) { found = i; break; }
				if (found < 0) break;
				bool e2;
				Variable right = next(out e2);
				left = Calc(ops[found], left, e1, right, e2);
				e1 = true;
			}
			withEvent = e1;
			return left;
		}

		private static readonly string[] none = new string[0];

		private Variable ParseOr(out bool e) { return Binary(ParseXor, new string[] { "|" }, new string[][] { none }, out e); }
		private Variable ParseXor(out bool e) { return Binary(ParseAnd, new string[] { "^" }, new string[][] { none }, out e); }
		private Variable ParseAnd(out bool e) { return Binary(ParseEquality, new string[] { "&" }, new string[][] { none }, out e); }
		private Variable ParseEquality(out bool e) { return Binary(ParseComp, new string[] { "==", "!=" }, new string[][] { none, none }, out e); }
		private Variable ParseComp(out bool e)
		{
			return Binary(ParseShift, new string[] { ">=", "<=", ">", "<" }, new string[][] { none, none, new string[] { ">>" }, new string[] { "<<" } }, out e);
		}
		private Variable ParseShift(out bool e) { return Binary(ParseAdd, new string[] { ">>", "<<" }, new string[][] { none, none }, out e); }
		private Variable ParseAdd(out bool e) { return Binary(ParseMult, new string[] { "+", "-" }, new string[][] { none, none }, out e); }
		private Variable ParseMult(out bool e) { return Binary(ParseUnary, new string[] { "*", "/", "%" }, new string[][] { none, none, none }, out e); }

		private Variable ParseUnary(out bool withEvent)
		{
			string op = null;
			if (AcceptOp("-")) op = "unary-";
			else if (AcceptOp("!", "!=")) op = "unary!";
			else if (AcceptOp("~")) op = "unary~";
			if (op == null) return ParseValue(out withEvent);
			bool e;
			Variable operand = ParseUnary(out e);
			withEvent = true;
			return Calc(op, operand, e, null, false);
		}

		private Variable ParseValue(out bool withEvent)
		{
			SkipSpace();
			if (pos >= text.Length) throw Error("value expected");
			char c = text[pos];
			if (c == '(')
			{
				pos++;
				Variable inner = ParseOr(out withEvent);
				Expect(")");
				return inner;
			}
			if (c == '{')
			{
				pos++;
				bool ignored;
				Variable v = ParseReference(out ignored);
				Expect("}");
				withEvent = true;
				return v;
			}
			if (c == '"') { withEvent = false; return Constant(ParseString()); }
			if (char.IsDigit(c) || (c == '.' && pos + 1 < text.Length && char.IsDigit(text[pos + 1])))
			{
				withEvent = false;
				return ParseNumber();
			}
			if (char.IsLetter(c) || c == '_')
			{
				int start = pos;
				string id = ParseId();
				if (id == "true" || id == "false")
				{
					withEvent = false;
					return Constant((Variant)(id == "true"), id);
				}
				SkipSpace();
				if (pos < text.Length && text[pos] == '(')
				{
					pos++;
					return ParseFunction(id, out withEvent);
				}
				pos = start;
				return ParseReference(out withEvent);
			}
			throw Error("unexpected '" + c + "'");
		}

		private Variable ParseFunction(string name, out bool withEvent)
		{
			if (!CalcFactory.ContainsFunction(name))
				throw Error("unknown function '" + name + "'");
			Calculator calc = CalcFactory.Create(name);
			created.Add(calc);
			calc.BeginInit();
			SkipSpace();
			if (!Accept(")"))
			{
				do
				{
					bool e;
					Variable arg = ParseOr(out e);
					calc.AddOperand(arg, e);
				} while (Accept(","));
				Expect(")");
			}
			calc.EndInit();
			withEvent = true;
			return calc;
		}

		private string ParseId()
		{
			int start = pos;
			while (pos < text.Length && (char.IsLetterOrDigit(text[pos]) || text[pos] == '_')) pos++;
			return text.Substring(start, pos - start);
		}

		private Variable ParseReference(out bool withEvent)
		{
			withEvent = false;
			SkipSpace();
			string id = ParseId();
			if (id.Length == 0) throw Error("name expected");
			Variable v = ResolveFirst(id);
			string path = id;
			while (true)
			{
				SkipSpace();
				if (pos < text.Length && text[pos] == '.' && !(pos + 1 < text.Length && char.IsDigit(text[pos + 1])))
				{
					pos++;
					SkipSpace();
					string member = ParseId();
					if (member.Length == 0) throw Error("member name expected");
					path += "." + member;
					if (v is CalcIndirect && member != "parent")
					{
						// after an index known at run time only: the member is one more step of the indirection
						((CalcIndirect)v).AddOperand(Constant((Variant)member, member), false);
						continue;
					}
					if (member == "parent")
						v = v.Parent;
					else
					{
						ComplexVar cv = v as ComplexVar;
						v = cv != null ? cv.TryGetVariable(member) : null;
					}
					if (v == null) throw new ResolveException("Unable to resolve '" + path + "'");
				}
				else if (pos < text.Length && text[pos] == '[')
				{
					pos++;
					bool e;
					Variable index = ParseOr(out e);
					Expect("]");
					if (v is CalcIndirect)
					{
						// a further index of an indirection (known at run time or not)
						((CalcIndirect)v).AddOperand(index, index is Calculator || e);
						path += "[]";
						continue;
					}
					ComplexVar cv = v as ComplexVar;
					if (cv == null) throw new ResolveException("'" + path + "' is no complex variable and cannot be indexed");
					if (index is Calculator || e)
					{
						// index known at run time only: CalcIndirect follows it
						Calculator indirect = CalcFactory.Create("Indirect");
						created.Add(indirect);
						indirect.AddOperand(v, false);
						indirect.AddOperand(index, true);
						v = indirect;
					}
					else
					{
						Variant iv = index.Value;
						Variable member = iv.IsString ? cv.TryGetVariable(iv.StringValue)
							: (iv.IntValue >= 0 && iv.IntValue < cv.Count ? cv[iv.IntValue] : null);
						path += "[" + iv.ToString() + "]";
						if (member == null) throw new ResolveException("Unable to resolve '" + path + "'");
						v = member;
					}
				}
				else
					break;
			}
			return v;
		}

		/// <summary>this / parent / a name among the members of the Link's parents or the global variables.</summary>
		private Variable ResolveFirst(string id)
		{
			if (id == "this")
			{
				if (link == null) throw new ResolveException("'this' used without linked variable");
				return link;
			}
			if (id == "parent")
			{
				if (link == null || link.Parent == null) throw new ResolveException("'parent' used without parent variable");
				return link.Parent;
			}
			for (Variable scope = link != null ? link.Parent : null; scope != null; scope = scope.Parent)
			{
				ComplexVar cv = scope as ComplexVar;
				if (cv != null)
				{
					int i = cv.Members.IndexOf(id);
					if (i >= 0) return cv.Members[i];
				}
			}
			if (globalVariables != null)
			{
				int i = globalVariables.IndexOf(id);
				if (i >= 0) return globalVariables[i];
			}
			throw new ResolveException("Unable to resolve '" + id + "'");
		}

		private Variable Constant(Variant value)
		{
			return Constant(value, value.ToString());
		}

		private Variable Constant(Variant value, string name)
		{
			SimpleVar v = new SimpleVar((object)value, name);
			created.Add(v);
			return v;
		}

		private Variant ParseString()
		{
			pos++; // opening quote
			StringBuilder sb = new StringBuilder();
			while (true)
			{
				if (pos >= text.Length) throw Error("unterminated string");
				char c = text[pos++];
				if (c == '"') break;
				if (c == '\\' && pos < text.Length)
				{
					char n = text[pos++];
					switch (n)
					{
						case 'n': sb.Append('\n'); break;
						case 't': sb.Append('\t'); break;
						case 'r': sb.Append('\r'); break;
						default: sb.Append(n); break;
					}
				}
				else
					sb.Append(c);
			}
			return (Variant)sb.ToString();
		}

		private Variable ParseNumber()
		{
			int start = pos;
			Variant value;
			if (text[pos] == '0' && pos + 1 < text.Length && (text[pos + 1] == 'x' || text[pos + 1] == 'X' || text[pos + 1] == 'b' || text[pos + 1] == 'B'))
			{
				int numberBase = char.ToLowerInvariant(text[pos + 1]) == 'x' ? 16 : 2;
				pos += 2;
				int digits = pos;
				while (pos < text.Length && Uri.IsHexDigit(text[pos]) && !(numberBase == 16 ? false : text[pos] > '1')) pos++;
				if (pos == digits) throw Error("digits expected");
				value = IntegerValue(Convert.ToUInt64(text.Substring(digits, pos - digits), numberBase));
			}
			else
			{
				while (pos < text.Length && char.IsDigit(text[pos])) pos++;
				bool real = false;
				if (pos < text.Length && text[pos] == '.' && pos + 1 < text.Length && char.IsDigit(text[pos + 1]))
				{
					real = true;
					pos++;
					while (pos < text.Length && char.IsDigit(text[pos])) pos++;
				}
				if (pos < text.Length && (text[pos] == 'e' || text[pos] == 'E'))
				{
					int save = pos;
					pos++;
					if (pos < text.Length && (text[pos] == '+' || text[pos] == '-')) pos++;
					if (pos < text.Length && char.IsDigit(text[pos]))
					{
						real = true;
						while (pos < text.Length && char.IsDigit(text[pos])) pos++;
					}
					else pos = save;
				}
				string number = text.Substring(start, pos - start);
				char suffix = pos < text.Length ? char.ToLowerInvariant(text[pos]) : '\0';
				if (suffix == 'f') { pos++; value = (Variant)float.Parse(number, CultureInfo.InvariantCulture); }
				else if (suffix == 'm') { pos++; value = (Variant)decimal.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture); }
				else if (suffix == 'd' || real) { if (suffix == 'd') pos++; value = (Variant)double.Parse(number, CultureInfo.InvariantCulture); }
				else if (number.Length > 1 && number[0] == '0')
					value = IntegerValue(Convert.ToUInt64(number, 8));
				else
					value = IntegerValue(ulong.Parse(number, CultureInfo.InvariantCulture));
			}
			return Constant(value, text.Substring(start, pos - start));
		}

		/// <summary>An integer constant with optional suffix u / l / ul.</summary>
		private Variant IntegerValue(ulong number)
		{
			bool unsigned = false, isLong = false;
			while (pos < text.Length)
			{
				char s = char.ToLowerInvariant(text[pos]);
				if (s == 'u' && !unsigned) unsigned = true;
				else if (s == 'l' && !isLong) isLong = true;
				else break;
				pos++;
			}
			if (isLong) return unsigned ? (Variant)number : (Variant)unchecked((long)number);
			if (unsigned) return (Variant)unchecked((uint)number);
			return number <= int.MaxValue ? (Variant)(int)number : (Variant)unchecked((long)number);
		}

		#endregion
	}
}
