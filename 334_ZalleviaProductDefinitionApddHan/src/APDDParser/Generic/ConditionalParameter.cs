/*
 * Links one parameter, through a ParameterReference, to a list of values of any type.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class ConditionalParameter
    {
        #region Constructors and Destructors

        /// <summary>
        /// Values is typed as object, so callers must cast or pattern-match each entry. The list is
        /// kept by reference and may be null.
        /// </summary>
        public ConditionalParameter(ParameterReference parameterId, IReadOnlyList<object> values)
        {
            ParameterId = parameterId;
            Values = values;
        }

        #endregion

        #region Public Properties

        public ParameterReference ParameterId { get; }
        public IReadOnlyList<object> Values { get; }

        #endregion
    }
}
