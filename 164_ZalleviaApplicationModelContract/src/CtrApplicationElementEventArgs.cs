/*
 * Event arguments for a change to one application element: the kind of change plus the generator
 * ids and PLC name kept by the base.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrApplicationElementEventArgs : CtrGeneratorEventArgs
    {
        public CtrApplicationElementEventArgs(CtrApplicationElementEventAction action, Guid[] generatorIds, string plcName) : base(generatorIds, plcName)
        {
            this.Action = action;
        }
        public CtrApplicationElementEventAction Action { get; }

    }
}
