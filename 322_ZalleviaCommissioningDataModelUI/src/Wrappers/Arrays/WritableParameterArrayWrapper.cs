/*
 * Builds the array grouping from WritableParameterWrapper items, either created per raw parameter
 * or upcast from prebuilt writable wrappers.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers.Arrays
{
    public class WritableParameterArrayWrapper : ParameterArrayWrapper
    {
        #region Constructor

        public WritableParameterArrayWrapper(IReadOnlyCollection<IParameter> parameters, IExternalSourcesResolver externalSourcesResolver, string nameOverride = null) : base(parameters, externalSourcesResolver, nameOverride)
        {
        }

        /// <summary>
        /// A null collection stays null through ?., so the base still throws ArgumentNullException;
        /// wrappers passed here are left undisposed when the array is disposed.
        /// </summary>
        public WritableParameterArrayWrapper(IReadOnlyCollection<WritableParameterWrapper> parameterWrappers, string nameOverride = null)
            : base(parameterWrappers?.Cast<ParameterWrapper>().ToList(), nameOverride)
        {
        }
        #endregion

        #region Method

        /// <summary>
        /// Runs from the base constructor for each non-null parameter, before this constructor's
        /// body.
        /// </summary>
        protected override ParameterWrapper CreateParameterWrapper(IParameter parameter, IExternalSourcesResolver externalSourcesResolver) => new WritableParameterWrapper(parameter, externalSourcesResolver);

        #endregion
    }
}
