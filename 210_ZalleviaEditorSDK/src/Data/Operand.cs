using System;
using System.ComponentModel;

namespace Zallevia.EditorSDK.Data
{
	/// <summary>
	/// An operand of a calculator: a variable and whether the calculator recalculates when its value
	/// changes (written "{name}" in a formula) or only reads it (plain "name").
	/// </summary>
	public class Operand
	{
		private readonly Variable var;
		private readonly bool withEvent;

		public Operand(Variable var, bool withEvent)
		{
			if (var == null) throw new ArgumentNullException("var");
			this.var = var;
			this.withEvent = withEvent;
		}

		public Variable Var { get { return var; } }

		public bool WithEvent { get { return withEvent; } }

		public Variant Value { get { return var.Value; } }

		public override string ToString()
		{
			return withEvent ? "{" + var.Name + "}" : var.Name;
		}
	}

	/// <summary>
	/// Operands of a calculator; tells the calculator about each change (it hooks value events and recalculates).
	/// </summary>
	public class OperandCollection : System.Collections.CollectionBase
	{
		private readonly Calculator owner;

		public OperandCollection(Calculator owner)
		{
			this.owner = owner;
		}

		public Operand this[int index]
		{
			get { return (Operand)List[index]; }
		}

		public int Add(Operand operand)
		{
			return List.Add(operand);
		}

		public void Remove(Operand operand)
		{
			List.Remove(operand);
		}

		public int IndexOf(Operand operand)
		{
			return List.IndexOf(operand);
		}

		protected override void OnValidate(object value)
		{
			if (!(value is Operand))
				throw new VarException("OperandCollection: illegal item type '" + (value == null ? "null" : value.GetType().ToString()) + "'");
		}

		protected override void OnInsertComplete(int index, object value)
		{
			if (owner != null) owner.OperandsCollectionChanged(CollectionChangeAction.Add, value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			if (owner != null) owner.OperandsCollectionChanged(CollectionChangeAction.Remove, value);
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			if (owner == null) return;
			owner.OperandsCollectionChanged(CollectionChangeAction.Remove, oldValue);
			owner.OperandsCollectionChanged(CollectionChangeAction.Add, newValue);
		}
	}
}
