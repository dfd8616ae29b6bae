/*
 * ComponentData with an added ComponentActions flag set; both constructors forward to
 * ComponentData, and the Guid one sets Id.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class ComponentData2 : ComponentData
    {
        public ComponentData2()
        {
        }

        public ComponentData2(Guid id)
            : base(id)
        {
        }

        public ComponentActions Actions { get; set; }
    }
}
