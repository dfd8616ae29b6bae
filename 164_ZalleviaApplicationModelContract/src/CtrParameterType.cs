/*
 * Kinds of parameter value; Integer is the zero default.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public enum CtrParameterType
    {
        Integer,
        String,
        Bool,
        Enum,
        Time,
        Axis,
        IoMapping,
    }
}
