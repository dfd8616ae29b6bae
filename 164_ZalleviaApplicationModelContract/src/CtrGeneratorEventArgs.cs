/*
 * Base event arguments naming the generators involved and the PLC; the id array is set only at
 * construction, while PlcName stays settable.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrGeneratorEventArgs : EventArgs
    {
        public CtrGeneratorEventArgs(Guid[] generatorIds, string plcName)
        {
            this.GeneratorIds = generatorIds;
            this.PlcName = plcName;
        }

        public Guid[] GeneratorIds { get; }

        public string PlcName { get; set; }
    }
}
