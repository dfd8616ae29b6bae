/*
 * Defines the EtherCAT state codes as ushort values that EcatApi casts to and from the raw native
 * numbers. It also defines the interface EcatApi implements: init and close, slave listing, state
 * checks and changes, and SDO reads and writes.
 */
using System;

namespace Zallevia.Ethercat.DotNet
{
    public enum EtherCatState : ushort
    {
        EcStateNone = 0x0000,
        EcStateInit = 0x0001,
        EcStatePreOp = 0x0002,
        EcStateBoot = 0x0003,
        EcStateSafeOp = 0x0004,
        EcStateOperational = 0x0008,
        EcStateAck = 0x0010,
        EcStateError = 0x0010
    }

    public interface IEcatApi : IDisposable
    {
        void Init(string device);
        void Close();

        SlaveInfo[] GetSlaveInfos();

        /// <summary>
        /// The returned state is the native ushort cast back to the enum, so it can hold a value
        /// with no named member.
        /// </summary>
        EtherCatState CheckState(ushort slaveNr, EtherCatState state);
        int SetSlaveState(ushort slaveNr, EtherCatState state);

        byte[] SdoRead(ushort slaveNr, ushort index, byte subIndex, ref int size);
        void SdoWrite(ushort slaveNr, ushort index, byte subIndex, byte[] data);
    }
}
