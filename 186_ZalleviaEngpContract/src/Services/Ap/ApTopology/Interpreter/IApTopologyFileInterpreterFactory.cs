using JetBrains.Annotations;

namespace Zallevia.Engp.Contract.Services.Ap.ApTopology.Interpreter
{
	/// <summary>
	///     Represents an interpreter factory which produces <see cref="IApTopologyFileInterpreter" /> based on the provided "apTopology.bin" file version.
	/// </summary>
	[PublicAPI]
	public interface IApTopologyFileInterpreterFactory
	{
		/// <summary>
		///     Creates a <see cref="IApTopologyFileInterpreter" />.
		/// </summary>
		/// <param name="apTopologyFile">The "apTopology.bin".</param>
		/// <returns>The appropriate <see cref="IApTopologyFileInterpreter" />.</returns>
		IApTopologyFileInterpreter CreateInterpreter(byte[] apTopologyFile);
	}
}
