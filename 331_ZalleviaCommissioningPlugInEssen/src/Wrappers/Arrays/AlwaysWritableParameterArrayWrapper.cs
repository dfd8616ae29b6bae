/*
 * Builds a parameter array wrapper whose elements are AlwaysWritableParameterWrapper instances. It
 * can be built from raw parameters plus a resolver, or from ready-made wrappers that are cast to
 * ParameterWrapper and copied into a list. A null wrapper collection reaches the base as null
 * through the null-conditional call.
 */
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers; 
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers.Arrays;
using System.Linq;
using System.Collections.Generic;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.DataModel.Wrappers.Arrays;

/// <inheritdoc />
public class AlwaysWritableParameterArrayWrapper : ParameterArrayWrapper
{
    /// <inheritdoc />
    public AlwaysWritableParameterArrayWrapper(IReadOnlyCollection<IParameter> parameters, IExternalSourcesResolver externalSourcesResolver, string nameOverride = null) : base(parameters, externalSourcesResolver, nameOverride)
    {
    }

    /// <inheritdoc />
    public AlwaysWritableParameterArrayWrapper(IReadOnlyCollection<AlwaysWritableParameterWrapper> parameterWrappers, string nameOverride = null) : base(parameterWrappers?.Cast<ParameterWrapper>().ToList(), nameOverride)
    {
    }

    /// <inheritdoc />
    protected override ParameterWrapper CreateParameterWrapper(IParameter parameter, IExternalSourcesResolver externalSourcesResolver)
    {
        // Each call returns a new AlwaysWritableParameterWrapper for the given parameter and
        // resolver instead of the base wrapper type.
        return new AlwaysWritableParameterWrapper(parameter, externalSourcesResolver);
    }
}
