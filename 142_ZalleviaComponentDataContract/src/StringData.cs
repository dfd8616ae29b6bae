/*
 * One string value with its language, keyed by the inherited Id; StringDataTable treats a null
 * Language as the fallback entry.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.ComponentData.Contract
{
    [Serializable]
    [IgnoreType]
    public class StringData : ItemData
    {
        public StringData()
        {
        }

        public StringData(Guid id)
            : base(id)
        {
        }

        public string Value { get; set; }
        public string Language { get; set; }
    }
}
