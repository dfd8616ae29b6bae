using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
	[DebuggerDisplay("<WritableParameterWrapper> {Parameter.ParameterAddress}, {Name}: ObjectValue = {ObjectValue}")]
	public class WritableParameterWrapper : ParameterWrapper
	{
		/// <summary>
		/// Creates an instance of type <see cref="WritableParameterWrapper"/>.
		/// </summary>
		/// <param name="parameter">The parameter object.</param>
		/// <param name="externalSourcesResolver">The external sources resolver that should be used.</param>
		public WritableParameterWrapper(IParameter parameter, IExternalSourcesResolver externalSourcesResolver)
			: base(parameter, externalSourcesResolver)
		{
		}

		[SuppressMessage("Major Code Smell", "S3400:Methods should not return constants", Justification = "Wanted behavior due to semantic reasons")]
		public override bool IsUserWritable
		{
			get { return true; }
		}
	}
}
