/*
 * Limits the diagnosis device-parameter list to parameters that are readable and whose definition
 * is not writable, and chooses a wrapper for each one. Parameter id 20085 gets an ASIC temperature
 * wrapper, variant-switch parameters get a lockable wrapper that starts locked, and all others get
 * the base class wrapper.
 */
using System;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.UI.DeviceParameterWrappers;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DiagnosisCtx.Parameters
{
    public class DiagCtxDeviceParametersViewModel : DeviceParametersViewModelBase
    {
        protected override bool IsDeviceParameterDisplayed(IParameter parameter)
        {
            // The null check comes first, so a null parameter is hidden rather than dereferenced.
            return parameter != null
                   && parameter.IsReadable
                   && !parameter.ParameterDefinition.IsWritable;
        }

        protected override object CreateDeviceParameterWrapper(IParameter parameter)
        {
            // The checks run in order, so id 20085 gets the temperature wrapper even if it is also
            // a variant-switch parameter.
            if (ParameterExtensions.GetId(parameter).Equals(20085u))
            {
                return new ApAsicTemperatureDeviceParameterWrapper(parameter);
            }
            
            if (ParameterDefinitionExtensions
                      .IsVariantSwitchParameter(parameter.ParameterDefinition)
                             .Equals(true))
            {
                var parameterWrapper = new LockableParameterWrapper(parameter, null);
                // The wrapper is locked before it is returned, so the view receives a variant
                // switch that is already read-only.
                parameterWrapper.SetLocked2(true);
                return parameterWrapper;
            }

            return base.CreateDeviceParameterWrapper(parameter);
        }
    }
}
