/*
 * Links a parameter id to a target name under a mapping kind; both strings default to empty, not
 * null.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrParameterMappingData
    {
        public CtrMappingCodesysType MappingType { get; set; }

        public string ParameterId { get; set; } = string.Empty;

        public string CodesysName { get; set; } = string.Empty;
    }
}
