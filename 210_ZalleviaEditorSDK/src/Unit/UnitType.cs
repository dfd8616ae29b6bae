using System;
using System.Collections;
using Zallevia.EditorSDK.Data;

namespace Zallevia.EditorSDK.Unit
{
	/// <summary>
	/// A physical quantity with its units (UnitItems), one of which is current (Unit). The current unit
	/// follows the table's current unit or, with an index expression, the value of that expression; with a
	/// factor variable, the factor of the current unit is written into that variable.
	/// </summary>
	public class UnitType : IEnumerable, IEditorService
	{
		private readonly string name;
		private readonly UnitItem[] items;
		private readonly string indexExpression;
		private readonly string factorVarName;
		private Variable factorVar;
		private SimpleVar indexVar;
		private int unit;
		private IEditorServiceProvider serviceProvider;

		public event EventHandler UnitChanged;

		public UnitType(ctUnitType def)
			: this(def.Name, CreateItems(def.UnitItem), def.IndexExpression, def.FactorVar)
		{
		}

		/// <summary>A unit type under another name sharing the units of a declared one.</summary>
		public UnitType(UnitType source, ctUnitTypeRef def)
			: this(def.Name, source.items, def.IndexExpression != null ? def.IndexExpression : source.indexExpression,
				def.FactorVar != null ? def.FactorVar : source.factorVarName)
		{
		}

		public UnitType(string name, UnitItem[] items, Variable factorVar)
			: this(name, items, null, null)
		{
			this.factorVar = factorVar;
			UpdateFactorVar();
		}

		private UnitType(string name, UnitItem[] items, string indexExpression, string factorVarName)
		{
			if (name == null) throw new ArgumentNullException("name");
			if (items == null || items.Length == 0) throw new ArgumentException("UnitType '" + name + "' needs at least one unit item", "items");
			this.name = name;
			this.items = items;
			this.indexExpression = indexExpression;
			this.factorVarName = factorVarName;
			foreach (UnitItem item in items)
				item.FactorChanged += new EventHandler(Item_FactorChanged);
		}

		private static UnitItem[] CreateItems(ctUnitItem[] defs)
		{
			if (defs == null) return null;
			UnitItem[] result = new UnitItem[defs.Length];
			for (int i = 0; i < defs.Length; i++)
				result[i] = new UnitItem(defs[i].Text, defs[i].DisplayFormat, defs[i].EditFormat, defs[i].PrintFormat, defs[i].FactorExpression);
			return result;
		}

		public string Name
		{
			get { return name; }
		}

		public int Count
		{
			get { return items.Length; }
		}

		public UnitItem this[int index]
		{
			get { return items[index]; }
		}

		/// <summary>Index of the current unit (kept within the units).</summary>
		public int Unit
		{
			get { return unit; }
			set
			{
				if (indexVar != null) return; // follows its index expression
				SetUnit(value);
			}
		}

		private void SetUnit(int value)
		{
			if (value < 0) value = 0;
			if (value >= items.Length) value = items.Length - 1;
			if (value == unit) return;
			unit = value;
			UpdateFactorVar();
			OnUnitChanged(EventArgs.Empty);
		}

		/// <summary>The current unit.</summary>
		public UnitItem UnitItem
		{
			get { return items[unit]; }
		}

		public double Factor { get { return UnitItem.Factor; } }
		public int DisplayPrecision { get { return UnitItem.DisplayPrecision; } }
		public int EditPrecision { get { return UnitItem.EditPrecision; } }
		public VariantFormat DisplayFormat { get { return UnitItem.DisplayFormat; } }
		/// <summary>The format string of the display format (callers format values with it).</summary>
		public string DisplayFormatString { get { return DisplayFormat.FormatString; } }
		public VariantFormat EditFormat { get { return UnitItem.EditFormat; } }
		public VariantFormat PrintFormat { get { return UnitItem.PrintFormat; } }
		public string Text { get { return UnitItem.Text; } }
		public string TranslatedText { get { return UnitItem.TranslatedText; } }

		public IEditorServiceProvider ServiceProvider
		{
			get { return serviceProvider; }
			set
			{
				serviceProvider = value;
				foreach (UnitItem item in items)
					item.ServiceProvider = value;
				LinkIndexExpression();
				if (factorVarName != null)
				{
					factorVar = value != null && value.GlobalVariables != null ? value.GlobalVariables.TryGetVariable(factorVarName) : null;
					UpdateFactorVar();
				}
			}
		}

		private Variable indexSource;

		private void LinkIndexExpression()
		{
			if (indexVar != null)
			{
				indexVar.ValueChanged -= new EventHandler(IndexVar_ValueChanged);
				indexVar.Dispose();
				indexVar = null;
			}
			if (indexSource != null)
			{
				indexSource.ValueChanged -= new EventHandler(IndexVar_ValueChanged);
				indexSource = null;
			}
			if (indexExpression == null || serviceProvider == null) return;
			SimpleVar v = new SimpleVar("int", name + "_Index");
			v.GlobalVariables = serviceProvider.GlobalVariables;
			try
			{
				v.Expression = indexExpression;
			}
			catch (VarException)
			{
				return; // expression not resolvable here: the unit follows the table
			}
			indexVar = v;
			indexVar.ValueChanged += new EventHandler(IndexVar_ValueChanged);
			// an expression variable is calculated when read and raises no change of its own when the variable it names
			// changes: an index that is a variable is followed directly
			indexSource = serviceProvider.GlobalVariables != null ? serviceProvider.GlobalVariables.TryGetVariable(indexExpression) : null;
			if (indexSource != null) indexSource.ValueChanged += new EventHandler(IndexVar_ValueChanged);
			SetUnit(indexVar.Value.IntValue);
		}

		private void IndexVar_ValueChanged(object sender, EventArgs e)
		{
			SetUnit(indexSource != null ? indexSource.Value.IntValue : indexVar.Value.IntValue);
		}

		private void Item_FactorChanged(object sender, EventArgs e)
		{
			if (sender == UnitItem)
			{
				UpdateFactorVar();
				OnUnitChanged(EventArgs.Empty);
			}
		}

		private void UpdateFactorVar()
		{
			if (factorVar != null && factorVar.Value != null)
				factorVar.Value = Variant.Factory.Create(factorVar.Value, UnitItem.Factor);
		}

		/// <summary>Tells the controls showing values of this unit type to show them again (after its factor changed).</summary>
		public void UnitRefresh()
		{
			OnUnitChanged(EventArgs.Empty);
		}

		protected virtual void OnUnitChanged(EventArgs e)
		{
			if (UnitChanged != null)
				UnitChanged(this, e);
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		public override string ToString()
		{
			return name;
		}
	}
}
