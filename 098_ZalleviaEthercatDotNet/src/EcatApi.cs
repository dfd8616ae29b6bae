/*
 * Wraps the native EtherCAT library in a disposable managed class that turns native failure codes
 * into InvalidOperationException. Init must succeed before Close calls native Close, and Dispose
 * goes through Close. SDO reads and writes stage bytes in an unmanaged buffer that is freed in
 * finally, even when the call throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Zallevia.Ethercat.DotNet
{
    public class EcatApi : IEcatApi
    {
        /// <summary>
        /// Set only after native Init returns 1, so Close and Dispose do nothing after a failed or
        /// missing Init.
        /// </summary>
        private bool _initialized;

        public void Init(string device)
        {
            // Native Init signals success with exactly 1; any other value throws and leaves
            // _initialized false.
            if (NativeEtherCatWrapper.Init(device) != 1)
            {
                throw new InvalidOperationException("EtherCAT init failed.");
            }

            _initialized = true;
        }

        public void Close()
        {
            // Clearing the flag after closing makes a second Close or Dispose a no-op.
            if (_initialized)
            {
                NativeEtherCatWrapper.Close();
                _initialized = false;
            }
        }

        protected int GetSlaveCount()
        {
            return NativeEtherCatWrapper.GetSlaveCount();
        }

        public SlaveInfo[] GetSlaveInfos()
        {
            var count = GetSlaveCount();
            if (count <= 0)
            {
                return Array.Empty<SlaveInfo>();
            }

            var infos = new SlaveInfo[count];
            // The native side fills at most infos.Length entries and returns how many it wrote; a
            // negative value means failure.
            var read = NativeEtherCatWrapper.GetSlaveInfos(infos, infos.Length);
            if (read < 0)
            {
                throw new InvalidOperationException("GetSlaveInfos failed.");
            }

            // Trims unused slots: for example, a count of 5 with 3 entries read returns an array
            // of length 3.
            if (read < count)
            {
                Array.Resize(ref infos, read);
            }

            return infos;
        }

        public EtherCatState CheckState(ushort slaveNr, EtherCatState state)
        {
            return (EtherCatState)NativeEtherCatWrapper.CheckState(slaveNr, (ushort)state);
        }

        public int SetSlaveState(ushort slaveNr, EtherCatState state)
        {
            return NativeEtherCatWrapper.SetSlaveState(slaveNr, (ushort)state);
        }

        /// <summary>
        /// On entry, size is the capacity of the unmanaged buffer; after the native call, its value
        /// decides how many bytes are copied into the returned array.
        /// </summary>
        public byte[] SdoRead(ushort slaveNr, ushort index, byte subIndex, ref int size)
        {
            var buffer = Marshal.AllocHGlobal(size);
            try
            {
                var result = NativeEtherCatWrapper.SdoRead(slaveNr, index, subIndex, ref size, buffer);
                if (result < 1)
                {
                    throw new InvalidOperationException($"SdoRead failed with code {result}");
                }

                var data = new byte[size];
                Marshal.Copy(buffer, data, 0, size);
                return data;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        public void SdoWrite(ushort slaveNr, ushort index, byte subIndex, byte[] data)
        {
            // Copies the managed bytes into unmanaged memory and passes data.Length as the size; a
            // null array throws at data.Length.
            var buffer = Marshal.AllocHGlobal(data.Length);
            try
            {
                Marshal.Copy(data, 0, buffer, data.Length);
                var result = NativeEtherCatWrapper.SdoWrite(slaveNr, index, subIndex, data.Length, buffer);
                if (result < 1)
                {
                    throw new InvalidOperationException($"SdoWrite failed with code {result}");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
