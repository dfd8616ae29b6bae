/*
 * Response counterpart of EngtRequest: raw bytes plus a payload kind; Bytes may be null.
 */
using System;

namespace Zallevia.Engt.Contract
{
    [Serializable]
    public struct EngtResponse
    {
        public byte[] Bytes { get; set; }

        public EngtPayloadType PayloadType { get; set; }
    }
}
