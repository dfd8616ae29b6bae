/*
 * Base for an update procedure section: its byte length and raw bytes.
 */
using libFFWP.helpers;

namespace libFFWP.Image.UpdateProcedure {
    public abstract class FFWPUpdateProcedureMetaBase {
        public uint iLen;
        public byte[] pData;
    }
}
