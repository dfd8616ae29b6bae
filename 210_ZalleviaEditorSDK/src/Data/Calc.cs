/*
 * Maps operation names to calculator classes and defines the calculator base classes. A factory
 * looks a name up first in the static table of built-ins, then in its own table of registered
 * functions. It creates instances through cached parameterless constructors. A calculator is a
 * Variable whose value is computed from its operands. Adding or removing an operand refreshes the
 * subclass's cached operand fields and then recalculates; event operands also trigger
 * recalculation whenever their value changes.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Text;
using System.Reflection;

namespace Zallevia.EditorSDK.Data
{
	public class CalculatorFactory
	{
        static CalculatorFactory()
        {
            functionNameRegex = new System.Text.RegularExpressions.Regex("^[A-Za-z][0-9A-Za-z_]*$");
            knownConstructors = new Hashtable();

            // Unary operators use an 'unary' prefix so they don't clash with binary '-'. Only this
            // static constructor fills the table, and every factory shares it.
            basicOperations = new Hashtable();
            basicOperations.Add("+", typeof(CalcAdd));
            basicOperations.Add("-", typeof(CalcSub));
            basicOperations.Add("*", typeof(CalcMul));
            basicOperations.Add("/", typeof(CalcDiv));
            basicOperations.Add("%", typeof(CalcMod));
            basicOperations.Add("==", typeof(CalcEqual));
            basicOperations.Add("!=", typeof(CalcNotEqual));
            basicOperations.Add(">", typeof(CalcGreater));
            basicOperations.Add(">=", typeof(CalcGreaterOrEqual));
            basicOperations.Add("<", typeof(CalcLess));
            basicOperations.Add("<=", typeof(CalcLessOrEqual));
            basicOperations.Add("&", typeof(CalcAnd));
            basicOperations.Add("|", typeof(CalcOr));
            basicOperations.Add("^", typeof(CalcXor));
            basicOperations.Add(">>", typeof(CalcShiftRight));
            basicOperations.Add("<<", typeof(CalcShiftLeft));
            basicOperations.Add("unary-", typeof(CalcNeg));
            basicOperations.Add("unary!", typeof(CalcNot));
            basicOperations.Add("unary~", typeof(CalcComplement));
            basicOperations.Add("sin", typeof(CalcSin));
            basicOperations.Add("cos", typeof(CalcCos));
            basicOperations.Add("tan", typeof(CalcTan));
            basicOperations.Add("asin", typeof(CalcAsin));
            basicOperations.Add("acos", typeof(CalcAcos));
            basicOperations.Add("atan", typeof(CalcAtan));
            basicOperations.Add("Abs", typeof(CalcAbs));
            basicOperations.Add("Format", typeof(CalcFormat));
            basicOperations.Add("ToInt", typeof(CalcToInt));
			basicOperations.Add("ToUInt", typeof(CalcToUInt));
			basicOperations.Add("ToLong", typeof(CalcToLong));
			basicOperations.Add("ToULong", typeof(CalcToULong));
			basicOperations.Add("ToFloat", typeof(CalcToFloat));
			basicOperations.Add("ToDouble", typeof(CalcToDouble));
			basicOperations.Add("ToDecimal", typeof(CalcToDecimal));
			basicOperations.Add("ToString", typeof(CalcToString));
            basicOperations.Add("Round", typeof(CalcRound));
            basicOperations.Add("Min", typeof(CalcMin));
			basicOperations.Add("Max", typeof(CalcMax));
            basicOperations.Add("GetCount", typeof(CalcGetCount));
            basicOperations.Add("IsEnumValue", typeof(CalcIsEnumValue));
			basicOperations.Add("Indirect", typeof(CalcIndirect));
			basicOperations.Add("Ceil", typeof(CalcCeil));
			basicOperations.Add("Floor", typeof(CalcFloor));
			basicOperations.Add("StrLen", typeof(CalcStrLen));
			basicOperations.Add("IsValid", typeof(CalcIsValid));
			basicOperations.Add("Calculate", typeof(CalcCalculate));
			basicOperations.Add("IndexOf", typeof(CalcIndexOf));
			basicOperations.Add("Pow", typeof(CalcPow));
			basicOperations.Add("TrimEnd", typeof(CalcTrimEnd));
			basicOperations.Add("PadRight", typeof(CalcPadRight));
			basicOperations.Add("GetTextValue", typeof(CalcGetTextValue));
		}

		/// <summary>
		/// Caches each type's public parameterless constructor in a static table, so the reflection
		/// lookup runs once per type.
		/// </summary>
		static private Calculator CreateInstance(Type calculatorType)
		{
			ConstructorInfo constructor = (ConstructorInfo) knownConstructors[calculatorType];
			if(constructor == null) {
				constructor = calculatorType.GetConstructor(BindingFlags.Public | BindingFlags.Instance, null, new Type[0], null);
				knownConstructors.Add(calculatorType, constructor);
			}
			return (Calculator) constructor.Invoke(BindingFlags.Default, null, null, null);
		}

		public CalculatorFactory()
		{
			customOperations = new Hashtable();
			// The built-ins come first in lookup order.
			operationGroups = new Hashtable[] { basicOperations, customOperations};
		}

        public CalculatorFactory(bool fix): this()
		{
			this.fix = fix;
		}

		/// <summary>
		/// Fixing works one way only: a fixed factory can't be unfixed, and it rejects AddFunction.
		/// </summary>
		public bool Fix { get { return fix; } set {
					if(fix && !value)
						throw new VarException("CalculatorFactory.set_Fix(): Factory is already fixed - change not possible!");
					fix = value;
				}}

		public virtual Calculator Create(string operation)
		{
			Type t = GetFunction(operation);
			if (t != null)
				return CreateInstance(t);
			else
				throw new VarException("Unsupported operation: "+operation);
		}

		/// <summary>
		/// The name must be new across both tables and must be a letter followed by letters, digits
		/// or underscores: 'My_Func2' passes, while '2x' and '+' fail. The type must derive from
		/// FunctionCalc. Every check throws before anything is stored.
		/// </summary>
		public void AddFunction(string functionName, Type calcType)
		{
            if (fix)
                throw new VarException("CalculatorFactory.AddFunction(): The calculator factory is fixed! Adding of new functions is not possible!");
            
            if (functionName == null)
                throw new ArgumentNullException("functionName");
            if (calcType == null)
                throw new ArgumentNullException("calcType");
            if (ContainsFunction(functionName))
                throw new VarException("CalculatorFactory.AddFunction(): Function '" + functionName + "' is already registered!");
            if (!(calcType.IsSubclassOf(typeof(FunctionCalc))))
                throw new VarException("CalculatorFactory.AddFunction() : Type '" + calcType.ToString() + "' is not a valid calculator type");
            if (!functionNameRegex.IsMatch(functionName))
                throw new VarException("Functionname '" + functionName + "' is invalid!");

            customOperations.Add(functionName, calcType);
		}

		public bool ContainsFunction(string functionName)
		{
			return basicOperations.ContainsKey(functionName) || customOperations.ContainsKey(functionName);
		}

		/// <summary>
		/// Returns null for an unknown name; Create turns that into a VarException.
		/// </summary>
		public Type GetFunction(string functionName)
		{
			for(int i = 0; i<operationGroups.Length; i++) {
				Type res = (Type) operationGroups[i][functionName];
				if(res != null)
					return res;
			}
			return null;
		}

		bool fix;

        static private Hashtable basicOperations;
		Hashtable customOperations;

		Hashtable[] operationGroups;

		static private readonly Hashtable knownConstructors;
		static private System.Text.RegularExpressions.Regex functionNameRegex;
	}

    #region Calculator abstract classes
	/// <summary>
	/// Value can't be set from outside. It holds the last result of Calculate, which subclasses
	/// store only through SetValue.
	/// </summary>
	public abstract class Calculator: Variable, IDisposable
	{
        public Calculator()
		{
			operands = new OperandCollection(this);
		}

		/// <summary>
		/// Formats the number to fixed-point with the given number of decimals, then parses it
		/// back, both in invariant culture. For example, Round(2.345, 1) gives 2.3.
		/// </summary>
		public static double Round(double number, int digits)
		{
			return double.Parse(number.ToString("F"+digits, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
		}

		public override Variant Value {
			set { throw new VarException("Unable to set the Value property of a calculator object!"); }
			get { return innerValue; }}

        /// <summary>
        /// Integer zero gives the calculator a value and a type name before the first calculation.
        /// </summary>
        Variant innerValue = VariantInt.Zero;

		public OperandCollection Operands {
			get { return operands; }}
		OperandCollection operands;

        public bool HasEventOperands
		{
			get {
				for(int i=0; i<operands.Count; i++) 
					if(operands[i].WithEvent)
						return true;
				return false;
			}
		}

        /// <summary>
        /// Event operands appear in braces, for example '{x}' instead of 'x'.
        /// </summary>
        protected static string GetOperandName(Operand operand)
		{
			if(operand.WithEvent) {
				return "{" + operand.Var.Name + "}";
			} else {
				return operand.Var.Name;
			}
		}

		/// <summary>
		/// A null result keeps the previous value's type by storing a cleared clone of that value.
		/// ValueChanged is raised after every store, so dependent event subscribers recalculate.
		/// </summary>
		protected void SetValue(Variant value)
		{
			if (value == null)
			{
				innerValue = innerValue.Clone();
				innerValue.Clear();
			} 
            else
			    innerValue = value;
            
            OnValueChanged(EventArgs.Empty);
		}

		/// <summary>
		/// The name is rebuilt from the operation and operands on every read.
		/// </summary>
		public override string Name { get { return BuildName(); }}

		/// <summary>
		/// The first value is computed here, because Recalc does nothing while initializing.
		/// </summary>
		protected override void DoEndInit()
		{
			SetValue(Calculate());
			base.DoEndInit();
		}
		public void Dispose()
		{
			Dispose(true);
		}

        /// <summary>
        /// Unsubscribing with a new EventHandler works because delegates with the same target and
        /// method compare equal.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            for (int i = 0; i < operands.Count; i++)
            {
                Operand op = operands[i];
                if (op.WithEvent)
                    op.Var.ValueChanged -= new EventHandler(Operand_ValueChanged);
            }
            operands.Clear();
        }

		public void AddOperand(Variable op, bool withEvent)
		{
			AddOperand(new Operand(op, withEvent));
		}

		public void AddOperand(Operand op)
		{
			operands.Add(op);
		}

		public void AddOperands(OperandCollection operands)
		{
			for(int i=0; i<operands.Count; i++)
				AddOperand(operands[i]);
		}

		public void RemoveOperands()
		{
			while(operands.Count > 0) {
				operands.RemoveAt(0);
			}
		}

		/// <summary>
		/// Does nothing while a recalculation is already running here, while initializing, or with
		/// fewer operands than RequiredOperands. Nested calculator operands are recalculated first,
		/// so Calculate reads current values. Resetting the flag in finally means an exception from
		/// Calculate doesn't block later recalculations.
		/// </summary>
		public override void Recalc()
		{
			if(!RecalcActive && !IsInitializing && operands.Count >= this.RequiredOperands) {
				RecalcActive = true;
				try {
					for(int i=0; i<operands.Count; i++) {
						Variable v = operands[i].Var;
						if(v is Calculator)
							v.Recalc();
					}
					SetValue(Calculate());
				} finally {
					RecalcActive = false;
				}
			}
		}

		protected abstract Variant Calculate();

        protected abstract string Operation { get; }
        protected abstract int RequiredOperands { get; }

		protected virtual string BuildName()
		{
			return Operation;
		}

		/// <summary>
		/// The type is the current result's type name, so it can change with each calculation.
		/// </summary>
		protected internal override void BuildVariableType(StringBuilder varTypeBuilder)
		{
			if (innerValue != null)
				varTypeBuilder.Append(innerValue.TypeName);
            else
                varTypeBuilder.Append(string.Empty);
		}

		private bool RecalcActive {
			get {return Flags[flagRecalcActive];}
			set {Flags[flagRecalcActive] = value;}
		}
		/// <summary>
		/// Mask for bit 0 of Flags.
		/// </summary>
		private const int flagRecalcActive = 1;

		protected System.Collections.Specialized.BitVector32 Flags = new System.Collections.Specialized.BitVector32();
		public const int FlagOffset = 16;

        /// <summary>
        /// A negative value means there is no upper limit on operands.
        /// </summary>
        protected virtual int MaxOperands { get { return -1; } }

		void Operand_ValueChanged(object sender, EventArgs e)
		{
			Recalc();
		}

        static CalculatorFactory factory = new CalculatorFactory(true);

        public static CalculatorFactory Factory { get { return factory; } }

		/// <summary>
		/// The add check runs with the new operand already counted, so a third operand on a binary
		/// calculator makes 3 &gt; 2 and throws. OnOperandsChanged refreshes the subclass's cached
		/// operand fields before Recalc runs, because Calculate reads those fields.
		/// </summary>
		internal void OperandsCollectionChanged(System.ComponentModel.CollectionChangeAction action, object item)
		{
			Operand op = item as Operand;
			switch(action) {
				case System.ComponentModel.CollectionChangeAction.Add:
					if(MaxOperands >= 0 && operands.Count > MaxOperands)
						throw new VarException(GetType().ToString()+": Too many operands!");
					if(op.WithEvent)
						op.Var.ValueChanged += new EventHandler(Operand_ValueChanged);
					OnOperandsChanged(action, op);
					this.Recalc();
					break;
				case System.ComponentModel.CollectionChangeAction.Remove:
					if(op.WithEvent)
						op.Var.ValueChanged -= new EventHandler(Operand_ValueChanged);
					OnOperandsChanged(action, op);
					this.Recalc();
					break;
				case System.ComponentModel.CollectionChangeAction.Refresh:
					OnOperandsChanged(action, op);
					Recalc();
					break;
			}
		}

		protected virtual void OnOperandsChanged(System.ComponentModel.CollectionChangeAction action, Operand operand)
		{
		}
	}

	/// <summary>
	/// Names itself as the operator followed by its operand, for example '-x', or just '-' with no
	/// operand.
	/// </summary>
	public abstract class UnaryCalc : Calculator
	{
		protected Variable Op;

        protected override void OnOperandsChanged(System.ComponentModel.CollectionChangeAction action, Operand operand)
		{
			if (Operands.Count >= 1)
				Op = Operands[0].Var;
			else
				Op = null;
			base.OnOperandsChanged(default(System.ComponentModel.CollectionChangeAction), operand);
		}

        protected override int RequiredOperands { get { return 1; }}

		protected override int MaxOperands { get { return 1;}}

		protected override string BuildName()
		{
			StringBuilder s = new StringBuilder(100);

			s.Append(this.Operation);
			if(Operands.Count == 1) {
				s.Append(GetOperandName(Operands[0]));
			}

			return s.ToString();
		}
	}
	/// <summary>
	/// Names itself in parentheses, for example '(a + b)'. Missing operands show as placeholders,
	/// for example '(x * &lt;op2&gt;)'.
	/// </summary>
	public abstract class BinaryCalc : Calculator
	{
		
		protected Variable Op1;
		protected Variable Op2;

        protected override void OnOperandsChanged(System.ComponentModel.CollectionChangeAction action, Operand operand)
		{
			if (Operands.Count >= 1)
				Op1 = Operands[0].Var;
			else
				Op1 = null;
			if (Operands.Count >= 2)
				Op2 = Operands[1].Var;
			else
				Op2 = null;
			base.OnOperandsChanged(default(System.ComponentModel.CollectionChangeAction), operand);
		}

        protected override int RequiredOperands { get { return 2; }}

        protected override int MaxOperands { get { return 2;}}

		protected override string BuildName()
		{
			string op1, op2;

			int i = Operands.Count;
			if(i < 1) op1 = "<op1>"; else op1 = GetOperandName(Operands[0]);
			if(i < 2) op2 = "<op2>"; else op2 = GetOperandName(Operands[1]);

			StringBuilder s = new StringBuilder(100);

			s.Append('(');
			s.Append(op1);
			s.Append(' ');
			s.Append(this.Operation);
			s.Append(' ');
			s.Append(op2);
			s.Append(')');

			return s.ToString();
		}
	}

	/// <summary>
	/// Names itself like a call, for example 'Min(a, b)' or 'Name()' with no operands. With
	/// RequiredOperands 0 and the inherited MaxOperands of -1, it accepts any number of operands.
	/// </summary>
	public abstract class FunctionCalc : Calculator
	{
		protected override string BuildName()
		{
			int n = this.Operands.Count;

			StringBuilder s = new StringBuilder(Operation, 100);
			s.Append('(');

			if (n > 0)
			{
				for (int i = 0; i < Operands.Count - 1; i++)
				{
					s.Append(GetOperandName(Operands[i]));
					s.Append(", ");
				}
				s.Append(GetOperandName(Operands[n-1]));
			}

			s.Append(')');
			return s.ToString();
		}

		protected override int RequiredOperands { get { return 0; }}
	}
    #endregion
}
