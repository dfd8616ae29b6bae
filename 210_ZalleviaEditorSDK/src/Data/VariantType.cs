namespace Zallevia.EditorSDK.Data
{
	/// <summary>
	/// Editor filter masks of properties that depend on how a control shows its variable: they are compared
	/// with the control's Mode (Label.ControlMode: AutoMode 1, StaticText 2, VariableBinding 4,
	/// VariableUnitBinding 8, UnitNameBinding 16, EnumBinding 32).
	/// </summary>
	public static class VariantType
	{
		/// <summary>A text variable: shown whenever a variable value is bound.</summary>
		public const int String = 1 | 4 | 8 | 32;
		/// <summary>A number format: shown when a value (with or without unit) is bound.</summary>
		public const int Format = 1 | 4 | 8;
		/// <summary>A unit type: shown when a unit is bound.</summary>
		public const int Unit = 8 | 16;
	}
}
