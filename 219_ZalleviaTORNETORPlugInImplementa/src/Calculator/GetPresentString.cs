using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator
{
	/// <summary>
	/// Returns the translated present or not-present text for a boolean operand.
	/// </summary>
	public class GetPresentString : EnhancedFunctionCalc
	{
		#region Protected methods

		/// <summary>
		/// Operation ("GetPresentString").
		/// </summary>
		protected override string Operation
		{
			get
			{
				return "GetPresentString";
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

		public GetPresentString(IEditorServiceProvider serviceProvider)
			: base(serviceProvider)
		{
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// True selects PrintPresent and false selects PrintNotPresent, both in the current UI
		/// language.
		/// </summary>
		protected override Zallevia.EditorSDK.Data.Variant Calculate()
		{
			bool value = Operands[0].Var.Value.BoolValue;

			if (value)
			{
				return Translations.PrintPresent.TranslatedMsg;
			}
			else
			{
				return Translations.PrintNotPresent.TranslatedMsg;
			}
		}

		#endregion
	}
}
