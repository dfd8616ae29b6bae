/*
 * Event arguments for renaming an application element: the constructor always sets the action to
 * UpdatedName and keeps the instance name from before and after the change.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Serializable]
    public class CtrApplicationElementNameChangedEventArgs : CtrApplicationElementEventArgs
    {
        public CtrApplicationElementNameChangedEventArgs(Guid[] generatorIds, string plcName, string preInstanceName, string newInstanceName) : base(CtrApplicationElementEventAction.UpdatedName, generatorIds, plcName)
        {
            this.PreInstanceName = preInstanceName;
            this.NewInstanceName = newInstanceName;
        }
        public string PreInstanceName { get; }
        public string NewInstanceName { get; }
    }
}
