/*
 * Wraps a collection of parameters as an array whose elements are LockableParameterWrapper
 * instances, so the whole array can be locked or unlocked at once; CreateParameterWrapper is
 * overridden to produce that type, and SetLocked passes the flag on to each element.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers.Arrays
{
    public class LockableParameterArrayWrapper : ParameterArrayWrapper
    {
        #region Constructors

        public LockableParameterArrayWrapper(IReadOnlyCollection<IParameter> parameters, IExternalSourcesResolver externalSourcesResolver, string nameOverride = null) : base(parameters, externalSourcesResolver, nameOverride)
        {
        }

        /// <summary>
        /// The ?. passes a null collection on to the base unchanged; the Cast is an upcast to the
        /// base wrapper type.
        /// </summary>
        public LockableParameterArrayWrapper(IReadOnlyCollection<LockableParameterWrapper> parameterWrappers, string nameOverride = null) : base(parameterWrappers?.Cast<ParameterWrapper>().ToList(), nameOverride)
        {
        }

        #endregion

        protected override ParameterWrapper CreateParameterWrapper(IParameter parameter, IExternalSourcesResolver externalSourcesResolver) 
            => new LockableParameterWrapper(parameter, externalSourcesResolver);

        public void SetLocked(bool locked)
        {
            if (Items == null) return;

            // OfType skips null entries and any element that is not lockable.
            foreach (var parameterWrapper in Items.OfType<LockableParameterWrapper>())
            {
                parameterWrapper.SetLocked2(locked);
            }
        }
    }
}
