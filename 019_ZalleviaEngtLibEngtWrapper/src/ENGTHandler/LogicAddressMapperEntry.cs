/*
 * Holds one mapping from a technology type and address to a locally assigned logic address plus a
 * settable real logic address, and rejects a null or whitespace address.
 */
using System;
using System.Threading;
using Zallevia.Engt.Contract.EngtTopology;

namespace Zallevia.Engt.LibEngtWrapper.ENGTHandler
{
    internal class LogicAddressMapperEntry
    {
        private static int _logicAddress;

        #region Constructor
        public LogicAddressMapperEntry(TechnologyType techType, string techAddress, ushort realLogicAddress)
        {
            if (string.IsNullOrWhiteSpace(techAddress))
            {
                throw new ArgumentNullException(nameof(techAddress));
            }

            TechType = techType;
            TechAddress = techAddress;
            ushort tempLogicAddress;
            do
            {
                // The counter is shared by all instances, incremented atomically and cut to 16
                // bits, so 0 is skipped: a counter value of 65536 gives 0, and the retry gives
                // 65537, which is 1.
                tempLogicAddress = (ushort)Interlocked.Increment(ref _logicAddress);
            } while (tempLogicAddress == 0);

            LogicAddress = tempLogicAddress;
            RealLogicAddress = realLogicAddress;
        }
        #endregion // Constructor

        #region Properties
        public TechnologyType TechType { get; }

        public string TechAddress { get; }

        public ushort LogicAddress { get; }

        public ushort RealLogicAddress { get; set; }
        #endregion // Properties
    }
}
