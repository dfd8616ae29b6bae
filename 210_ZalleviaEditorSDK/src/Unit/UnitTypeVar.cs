using System;
using Zallevia.EditorSDK.Data;

namespace Zallevia.EditorSDK.Unit
{
	/// <summary>
	/// <i>Variable</i> class for <see cref="UnitType"/> instances.
	/// </summary>
	public class UnitTypeVar : GenBaseComplexVar
	{

		#region Fields

		//Don't make these fields readonly!!!
		UnitType unitType;		// Source unit type
		/// <summary>
		/// The member fields below are resolved by name from Members in InitFields and must match
		/// the names passed to Add in the constructor.
		/// </summary>
		SimpleVar text;			// Text
		ArrayVar  unitItemVars;	// Unit item variables
		SimpleVar translatedText;
		SimpleVar factor;
		SimpleVar displayPrecision;
		SimpleVar editPrecision;
		SimpleVar displayFormat;
		SimpleVar editFormat;
		/// <summary>
		/// Points at the entry of unitItemVars whose key is unitType.Unit; it is replaced whenever
		/// the source unit type reports a unit change.
		/// </summary>
		UnitItemVar unitItemVar;// Current unit item

		#endregion

		#region Constructors

		/// <summary>
		/// Main constructor.
		/// </summary>
		/// <param name="unitType">Source unit type for the variable</param>
		public UnitTypeVar(UnitType unitType) :
			base(unitType.Name)
		{
			//Create a unit items array variable as common base for all unit items
			Add(new ArrayVar("Items"));
			// These members mirror the current unit item; UpdateMembers copies their values, so
			// adding one here also needs a line there.
			Add(new SimpleVar("string", "Text"));
			Add(new SimpleVar("string", "TranslatedText"));
			Add(new SimpleVar("double", "Factor"));
			Add(new SimpleVar("int", "DisplayPrecision"));
			Add(new SimpleVar("int", "EditPrecision"));
			Add(new SimpleVar("string", "DisplayFormat"));
			Add(new SimpleVar("string", "EditFormat"));

			// Create all unit item variables
			ArrayVar unitItems = (ArrayVar)Members["Items"];
			// Items are keyed by their text, which UpdateUnitItemVar and InitEventHandler rely on
			// when they index unitItemVars by unit text.
			foreach (UnitItem unitItem in unitType)
				unitItems.Add(new UnitItemVar(unitItem));

			// Init the class fields
			InitFields(unitType);

			// Init the current unit item variable
			UpdateUnitItemVar();

			// Finally update the common fields
			UpdateMembers();
			// Install event handler
			InitEventHandler();
		}

		// Helper just to init the class fields
		void InitFields(UnitType unitType)
		{
			// Shared by both constructors, since the copy constructor gets its members from the
			// base copy and must rebind the fields to those new instances rather than the
			// source's.
			this.unitType = unitType;
			unitItemVars = (ArrayVar)this.Members["Items"];
			text = (SimpleVar)this.Members["Text"];
			translatedText = (SimpleVar)this.Members["TranslatedText"];
			factor = (SimpleVar)this.Members["Factor"];
			displayPrecision = (SimpleVar)this.Members["DisplayPrecision"];
			editPrecision = (SimpleVar)this.Members["EditPrecision"];
			displayFormat = (SimpleVar)this.Members["DisplayFormat"];
			editFormat = (SimpleVar)this.Members["EditFormat"];
		}

		/// <summary>
		/// Copy constructor helper.
		/// </summary>
		/// <param name="source">Source variable to copy</param>
		/// <param name="beginInit">Begin initializing if true</param>
		/// <param name="excludeExpressions">Copy expressions if false</param>
		protected UnitTypeVar(UnitTypeVar source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
		{
			// Init the class fields ...
			InitFields(source.unitType);
			// ... and the current unit item
			UpdateUnitItemVar();
			// Finally update the common fields
			UpdateMembers();
			// Install event handler
			InitEventHandler();
		}

		/// <summary>
		/// Compares this instance with a specified object and indicates
		/// whether this instance precedes, follows, or appears in the
		/// same position in the sort order as the specified object.
		/// </summary>
		/// <param name="var">An object to compare with this instance or a null reference.</param>
		/// <returns>
		/// A 32-bit signed integer that indicates whether this instance
		/// precedes, follows, or appears in the same position in the sort
		/// order as the specified object.
		/// </returns>
		public override int CompareTo(Variable var)
		{
			// A nonzero base result ends the comparison; only equal base state falls through to
			// the unit-specific checks.
			int diff = base.CompareTo(var);
			if (diff != 0)
				return diff;
			else
			{
				// First compare the selected unit items
				UnitTypeVar otherUnitType = (UnitTypeVar)var;
				// The item comparison result is discarded as soon as the source unit types differ,
				// in which case the result is always 1.
				diff = unitItemVar.CompareTo(otherUnitType.unitItemVar);
				// Also compare if the source unitTypes are the same
				diff = otherUnitType.unitType == unitType ? diff : 1;
				// Return the result
				return diff;
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Array of one UnitItemVar per unit item, keyed by item text.
		/// </summary>
		public ArrayVar UnitItemVars
		{
			get { return unitItemVars; }
		}

		/// <summary>
		/// Text of the currently selected unit item, refreshed by UpdateMembers.
		/// </summary>
		public SimpleVar Text
		{
			get { return text; }
		}

		public SimpleVar TranslatedText
		{
			get { return translatedText; }
		}

		public SimpleVar Factor
		{
			get { return factor; }
		}

		public SimpleVar DisplayPrecision
		{
			get { return displayPrecision; }
		}
		public SimpleVar EditPrecision
		{
			get { return editPrecision; }
		}
		public SimpleVar DisplayFormat
		{
			get { return displayFormat; }
		}
		public SimpleVar EditFormat
		{
			get { return editFormat; }
		}

		#endregion

		#region Event handler

		/// <summary>
		/// Raised by the source unit type when its selected unit changes; the current item must be
		/// looked up again before the mirrored members are copied.
		/// </summary>
		void UnitType_UnitChanged(object sender, EventArgs e)
		{
			UpdateUnitItemVar();
			UpdateMembers();
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Looks up by unitType.Unit, so the selected unit's text has to exist as a key in
		/// unitItemVars.
		/// </summary>
		void UpdateUnitItemVar()
		{
			// Update the current unit item
			this.unitItemVar = (UnitItemVar)unitItemVars[unitType.Unit];
		}

		// Init event handlers
		private void InitEventHandler()
		{
			// Handlers are attached to every item, not just the current one, because the current
			// item can change later; the handler filters by sender.
			foreach (UnitItem unitItem in unitType)
				unitItemVars[unitItem.Text].ValueChanged += new EventHandler(UnitItemVar_ValueChanged);
			// Registered after the fields and current item are set, so a change event cannot
			// arrive before unitItemVar is valid.
			unitType.UnitChanged += new EventHandler(UnitType_UnitChanged);
		}

		// This helper updates all the common fields
		void UpdateMembers()
		{
			// Update the common members
			text.Value = unitItemVar.Text.Value;
			// Copies values only; the mirrored members stay separate variables from those of the
			// unit item.
			translatedText.Value = unitItemVar.TranslatedText.Value;
			factor.Value = unitItemVar.Factor.Value;
			displayPrecision.Value = unitItemVar.DisplayPrecision.Value;
			editPrecision.Value = unitItemVar.EditPrecision.Value;
			displayFormat.Value = unitItemVar.DisplayFormat.Value;
			editFormat.Value = unitItemVar.EditFormat.Value;
		}

		/// <summary>
		/// Edits to items that are not the selected one are ignored, as they do not affect the
		/// mirrored members.
		/// </summary>
		private void UnitItemVar_ValueChanged(object sender, EventArgs e)
		{
			// Update fields from the current unit item
			if ((UnitItemVar)sender == unitItemVar)
				UpdateMembers();
		}
		#endregion
	}
}
