using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions
{
    /// <summary>
    /// Defines the parameters of the diagnosis log method. (Let's avoid renaming every occurence of this name)
    /// </summary>
    public sealed class DiagnosisOutputParameterDefinitionsAttribute : IPropertyDefinitionAttribute
    {
        #region Constructor

        public DiagnosisOutputParameterDefinitionsAttribute(IEnumerable<IMethodParameterDefinition> outputParameters)
        {
            this.OutputParameters = outputParameters;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a <see cref="IMethodParameterDefinition"/> enumerable containing the output parameters for the diagnosis.log method.
        /// </summary>
        public IEnumerable<IMethodParameterDefinition> OutputParameters { get; }

        #endregion

        #region Basic Members

        public override string ToString()
        {
            string parameters = null;

            if (this.OutputParameters != null)
            {
                parameters = string.Join("\n", OutputParameters.Select(x =>
                {
                    return $"{x.Address}\n" +
                           $"{x.Name}\n" +
                           $"{x.DataTypeDefinition?.Id}: {x.DataTypeDefinition?.Name.DefaultValue}";
                }));
            }

            return $"{nameof(DiagnosisOutputParameterDefinitionsAttribute)}\n" +
                   $"{nameof(OutputParameters)}:\n{parameters}";
        }

        #endregion
    }
}
