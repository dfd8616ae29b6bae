/*
 * One parameter value by id; Value is untyped, so readers must cast it.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrParameterData
    {
        public string Id { get; set; }
        public object Value { get; set; }
    }
}
