/*
 * An object entry with its kind, a parent GUID, a type GUID and a list of parameter mappings that
 * starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrCodesysGenericObjectData : CtrCodesysObjectData
    {
        public CtrCodesysObjectType Type { get; set; }

        public Guid ParentGuid { get; set; }

        public Guid CodesysTypeGuid { get; set; }

        public List<CtrParameterMappingData> ParameterMapping { get; set; } = new List<CtrParameterMappingData>();
    }
}
