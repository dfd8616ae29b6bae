using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
	[DebuggerDisplay("<ReadableTransientParameterWrapper> {Container.AddressString}, {Name}: ObjectValue = {ObjectValue}")]
	public class ReadableTransientParameterWrapper : TransientParameterWrapper
	{
		/// <summary>
		/// Creates an instance of type <see cref="ReadableTransientParameterWrapper"/>.
		/// </summary>
		/// <param name="container">The parameter object.</param>
		/// <param name="externalSourcesResolver">The external sources resolver that should be used.</param>
		public ReadableTransientParameterWrapper(ITransientParameter container, IExternalSourcesResolver externalSourcesResolver)
			: base(container, externalSourcesResolver)
		{
		}

		[SuppressMessage("Major Code Smell", "S3400:Methods should not return constants", Justification = "Wanted behavior due to semantic reasons")]
		public override bool IsUserWritable
		{
			get { return false; }
		}
	}
}
