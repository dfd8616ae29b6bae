using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions
{
    // The hidden check GetParametersNotHidden uses. A parameter is hidden when its id is one of
    // ParameterIdConstants.ParametersToHide, every instance of an array parameter with it.
    public static partial class ApDeviceDataModelExtensions
    {
        private static Func<IParameter, bool> IsParameterHidden(IApDeviceDataModel device)
        {
            var hiddenIds = new HashSet<uint>(ParameterIdConstants.ParametersToHide);
            return parameter => parameter != null && hiddenIds.Contains(parameter.GetId());
        }
    }
}
