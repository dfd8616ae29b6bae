namespace Zallevia.EditorSDK
{
    using Zallevia.EditorSDK.Data;

	/// <summary>
	/// Represents a enabled binding interface.
	/// </summary>
	public interface IEnabledBinding
	{
		/// <summary>
		/// Gets or sets the enabled variable name.
		/// </summary>
		/// <value>The enabled variable name.</value>
		string EnabledVar
		{
			// Name of the boolean variable that controls the enabled state.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the enabled variable link.
		/// </summary>
		/// <value>The enabled variable link.</value>
		BoolVar EnabledVarLink
		{
			// Resolved variable for EnabledVar; kept next to the name so lookups are not repeated.
			get;
			set;
		}
	}
}
