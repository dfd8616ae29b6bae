using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
	/// <summary>
	/// Returns the translated active or inactive text for a boolean operand.
	/// </summary>
	public class GetActiveString : EnhancedFunctionCalc
	{
		#region Protected methods

		/// <summary>
		/// Operation ("GetActiveString").
		/// </summary>
		protected override string Operation
		{
			get
			{
				return "GetActiveString";
			}
		}

		/// <summary>
		/// Required number of operands (1).
		/// </summary>
		protected override int RequiredOperands
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Maximum number of operands (1).
		/// </summary>
		protected override int MaxOperands
		{
			get
			{
				return RequiredOperands;
			}
		}

		/// <summary>
		/// Shortcut for property that refers to CMMPAS specific translation table
		/// </summary>
		protected CMMPASTranslationTable Translations
		{
			get
			{
				// The cast throws if the service provider's translation table is not a
				// CMMPASTranslationTable.
				return ((CMMPASTranslationTable)ServiceProvider.TransTable);
			}
		}

		#endregion

		#region Constructors

		public GetActiveString(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// True selects PrintActive and false selects PrintInactive, both in the current UI
		/// language.
		/// </summary>
		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			bool state = Operands[0].Var.Value.BoolValue;

			if (state)
			{
				return Translations.PrintActive.TranslatedMsg;
			}
			else
			{
				return Translations.PrintInactive.TranslatedMsg;
			}
		}

		#endregion
	}
}
