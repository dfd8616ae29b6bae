using Zallevia.Engp.Contract.Services.Ap.ApTopology.ApTopologyService;
using JetBrains.Annotations;

namespace Zallevia.Engp.Contract.Services.Ap.ApTopology.Interpreter
{
	/// <summary>
	///     Represents an AP topology file interpreter that is able to generate an <see cref="ApTopology" /> from a
	///     "apTopology.bin".
	/// </summary>
	[PublicAPI]
	public interface IApTopologyFileInterpreter
	{
		/// <summary>
		///     Specifies the AP topology file version.
		/// </summary>
		uint FileVersion { get; }

		/// <summary>
		///     Interprets a "apTopology.bin" and returns an AP system <see cref="ApTopology" />.
		/// </summary>
		/// <returns>The <see cref="ApTopology" />.</returns>
		ApTopologyService.ApTopology GetTopology();
	}
}
