using JetBrains.Annotations;

namespace Zallevia.Engp.Contract.Services.Parameter
{
	/// <summary>
	///     ParameterID constants - collected and accessible in one place.
	/// </summary>
	[PublicAPI]
	public static class ParameterAttributeIds
	{
		/// <summary>
		///     Specifies all attributes of a parameter.
		/// </summary>
		public const byte All = 0;

		/// <summary>
		///     Specifies the name of the parameter.
		/// </summary>
		public const byte Name = 1;

		/// <summary>
		///     Specifies the description of the parameter.
		/// </summary>
		public const byte Description = 2;

		/// <summary>
		///     Specifies the value of the parameter.
		/// </summary>
		public const byte Value = 3;
	}
}
