/*
 * Selects from a device data model the parameters that are readable, writable by definition and
 * not hidden, with the hidden test negated into a filter predicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions
{
    public static partial class ApDeviceDataModelExtensions
    {
        public static IEnumerable<IParameter> GetParametersNotHidden(this IApDeviceDataModel device)
        {
            // If GetDeviceParameters returns null, the null-conditional operator skips Where and
            // ToArray and returns null rather than an empty sequence; otherwise ToArray runs the
            // filter once.
            return device.GetDeviceParameters(
                    param => param is not null && param.IsReadable && param.ParameterDefinition.IsWritable)
                ?.Where(ParameterIsNotHidden(device))
                .ToArray();
        }
        
        /// <summary>
        /// IsParameterHidden is built once per call, and every parameter is tested against that
        /// same predicate.
        /// </summary>
        private static Func<IParameter, bool> ParameterIsNotHidden(IApDeviceDataModel device)
        {
            var isParameterHidden = IsParameterHidden(device);
            return parameter => !isParameterHidden(parameter);
        }
    }
}
