/*
 * Event arguments for an application-wide event, adding a set of action flags to the generator ids
 * and PLC name from the base.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrApplicationEventArgs : CtrGeneratorEventArgs
    {
        public CtrApplicationEventArgs(CtrApplicationEventAction action, Guid[] generatorIds, string plcName) : base(generatorIds, plcName)
        {
            Action = action;
        }
        public CtrApplicationEventAction Action { get; }
    }
}
