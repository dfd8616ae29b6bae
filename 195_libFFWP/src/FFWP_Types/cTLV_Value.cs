/*
 * One type-length-value record: a four-character type tag, a byte count and the raw payload.
 */
using System;
using libFFWP.helpers;

namespace libFFWP.FFWP_Types {
    public class cTLV_Value {
        public string strType;
        public UInt32 iLen;
        public byte[] pData;
    }
}
