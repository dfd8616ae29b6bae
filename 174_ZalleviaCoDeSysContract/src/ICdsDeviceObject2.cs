using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract.Parameter;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// The CDS device instance.
    /// </summary>
    public interface ICdsDeviceObject2 : ICdsDeviceObject
    {
        /// <summary>
        /// Sets the variable always mapping and update behavior.
        /// </summary>
        /// <param name="alwaysUpdateVariables">Define if variables shall always be updated</param>
        /// <param name="mode">The always mapping mode <see cref="CdsAlwaysMappingMode"/></param>
        /// <returns>true if valid</returns>
        bool SetVariableUpdateBehavior(bool alwaysUpdateVariables, CdsAlwaysMappingMode mode);
    }
}
