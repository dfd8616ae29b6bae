/*
 * Wraps a UnitItem as a complex variable with seven simple members, so the item's text, translated
 * text, factor, precisions and format strings can be read as data variables. Both constructors end
 * in Init, which binds the typed fields to those members by name, copies the item's current values
 * into them and subscribes to the item's FactorChanged and TextChanged events. From then on the
 * event handlers refresh Factor and TranslatedText each time the item raises the matching event.
 */
namespace Zallevia.EditorSDK.Unit
{
	#region class UnitItemVar
	public class UnitItemVar:Zallevia.EditorSDK.Data.GenBaseComplexVar
	{
		private Zallevia.EditorSDK.Data.SimpleVar		text;
		private Zallevia.EditorSDK.Data.SimpleVar		translatedText;
		private Zallevia.EditorSDK.Data.SimpleVar		factor;
		private Zallevia.EditorSDK.Data.SimpleVar		displayPrecision;
		private Zallevia.EditorSDK.Data.SimpleVar		editPrecision;
		private Zallevia.EditorSDK.Data.SimpleVar		displayFormat;
		private Zallevia.EditorSDK.Data.SimpleVar		editFormat;
		private UnitItem							unitItem;


		#region constructors
		/// <summary>
		/// The variable is named after the item's Text. The seven members are added before Init
		/// because Init reads them back from Members by name.
		/// </summary>
		public UnitItemVar(UnitItem unitItem):base(unitItem.Text)
		{
			Add( new Zallevia.EditorSDK.Data.SimpleVar("string", "Text") );
			Add( new Zallevia.EditorSDK.Data.SimpleVar("string", "TranslatedText") );
			Add( new Zallevia.EditorSDK.Data.SimpleVar("double", "Factor"));
			Add( new Zallevia.EditorSDK.Data.SimpleVar("int", "DisplayPrecision"));
			Add( new Zallevia.EditorSDK.Data.SimpleVar("int", "EditPrecision"));
			Add( new Zallevia.EditorSDK.Data.SimpleVar("string", "DisplayFormat"));
			Add( new Zallevia.EditorSDK.Data.SimpleVar("string", "EditFormat"));

			Init(unitItem);
		}


		/// <summary>
		/// The base constructor supplies the copied members. Init then rebinds the fields to those
		/// copies by name, overwrites their values with the source item's current values and
		/// subscribes this copy to the same UnitItem's events.
		/// </summary>
		protected UnitItemVar(UnitItemVar source, bool beginInit, bool excludeExpressions):base(source, beginInit, excludeExpressions)
		{
			Init(source.unitItem);
		}
		#endregion


		private void Init(UnitItem unitItem)
		{
			this.unitItem = unitItem;

			// Each cast assumes Members holds a SimpleVar under that exact name. These lookups
			// must run before the value assignments below, because those assignments go through
			// the fields.
			text        = (Zallevia.EditorSDK.Data.SimpleVar)Members["Text"];
			translatedText = (Zallevia.EditorSDK.Data.SimpleVar)Members["TranslatedText"];
			factor      = (Zallevia.EditorSDK.Data.SimpleVar)Members["Factor"];
			displayPrecision = (Zallevia.EditorSDK.Data.SimpleVar)Members["DisplayPrecision"];
			editPrecision    = (Zallevia.EditorSDK.Data.SimpleVar)Members["EditPrecision"];
			displayFormat    = (Zallevia.EditorSDK.Data.SimpleVar)Members["DisplayFormat"];
			editFormat       = (Zallevia.EditorSDK.Data.SimpleVar)Members["EditFormat"];

			// initialize Unit member values
			text.Value   = unitItem.Text;
			translatedText.Value = unitItem.TranslatedText;
			factor.Value = unitItem.Factor;
			displayPrecision.Value = unitItem.DisplayPrecision;
			editPrecision.Value    = unitItem.EditPrecision;
			displayFormat.Value    = unitItem.DisplayFormatString;
			editFormat.Value       = unitItem.EditFormatString;

			// Init subscribes on every call, so each UnitItemVar built on an item, including each
			// copy, adds its own pair of handlers to that item.
			unitItem.FactorChanged += new System.EventHandler(UnitItem_FactorChanged);
			unitItem.TextChanged += new System.EventHandler(UnitItem_TextChanged);
		}

		/// <summary>
		/// Orders first by the base comparison. When that ties, the result is 0 only if var wraps
		/// the same UnitItem (compared with ==) and 1 otherwise. For example, two variables equal
		/// by the base comparison but built on different items compare as 1. var must be a
		/// UnitItemVar, or the cast throws InvalidCastException.
		/// </summary>
		public override int CompareTo(Zallevia.EditorSDK.Data.Variable var)
		{
			int result = base.CompareTo (var);
			
			if (result != 0)
				return result;
			
			result = ( ((UnitItemVar)var).unitItem == unitItem  ? result : 1);

			return result;
		}


		#region Properties
		public Zallevia.EditorSDK.Data.SimpleVar Text
		{
			get{return text;}
		}


		public Zallevia.EditorSDK.Data.SimpleVar TranslatedText
		{
			get{return translatedText;}
		}


		public Zallevia.EditorSDK.Data.SimpleVar Factor
		{
			get{return factor;}
		}


		public Zallevia.EditorSDK.Data.SimpleVar DisplayPrecision
		{
			get{return displayPrecision;}
		}


		public Zallevia.EditorSDK.Data.SimpleVar EditPrecision
		{
			get{return editPrecision;}
		}


		public Zallevia.EditorSDK.Data.SimpleVar DisplayFormat
		{
			get{return displayFormat;}
		}


		public Zallevia.EditorSDK.Data.SimpleVar EditFormat
		{
			get{return editFormat;}
		}
		#endregion Properties


		#region Event implementation
		private void UnitItem_FactorChanged(object sender, System.EventArgs e)
		{
			Factor.Value = unitItem.Factor;
		}
		

		/// <summary>
		/// Copies the item's current TranslatedText into the TranslatedText member when the item
		/// reports a text change.
		/// </summary>
		private void UnitItem_TextChanged(object sender, System.EventArgs e)
		{
			TranslatedText.Value = unitItem.TranslatedText;
		}
		#endregion Event implementation
	}
	#endregion	
}
