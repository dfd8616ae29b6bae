/*
 * IOException variant that records the AP address involved in the failed communication, read back
 * through GetApAddress.
 */
using System;

namespace Zallevia.Plugin.CPX_AP.Logic.Communication
{
    [Serializable]
    public class EngpCommunicationException : System.IO.IOException
    {
        private readonly ushort _apAddress;

        /// <summary>
        /// Every constructor stores the address, while the message and inner exception are
        /// optional.
        /// </summary>
        public EngpCommunicationException(ushort apAddress)
        {
            _apAddress = apAddress;
        }

        public EngpCommunicationException(ushort apAddress, string message)
            : base(message)
        {
            _apAddress = apAddress;
        }

        public EngpCommunicationException(ushort apAddress, string message, Exception inner)
            : base(message, inner)
        {
            _apAddress = apAddress;
        }

        public ushort GetApAddress()
        {
            return _apAddress;
        }
    }
}
