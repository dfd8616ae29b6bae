using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
	[DebuggerDisplay("<ReadableParameterWrapper> {Parameter.ParameterAddress}, {Name}: ObjectValue = {ObjectValue}")]
	public class ReadableParameterWrapper : ParameterWrapper
	{
		/// <summary>
		/// Creates an instance of type <see cref="ReadableParameterWrapper"/>.
		/// </summary>
		/// <param name="parameter">The parameter object.</param>
		/// <param name="externalSourcesResolver">The external sources resolver that should be used.</param>
		public ReadableParameterWrapper(IParameter parameter, IExternalSourcesResolver externalSourcesResolver)
			: base(parameter, externalSourcesResolver)
		{
		}

		[SuppressMessage("Major Code Smell", "S3400:Methods should not return constants", Justification = "Wanted behavior due to semantic reasons")]
		public override bool IsUserWritable
		{
			get { return false; }
		}
	}
}
