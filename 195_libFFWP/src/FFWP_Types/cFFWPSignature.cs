/*
 * Reads a signature section from the current stream position, with the same layout as cFFWPHash: a
 * 2-byte total length, a 2-byte algorithm code, then length minus 4 key bytes read only to move
 * past them. A length of 0x48 means 68 key bytes; a length below 4 makes ReadNBytes throw
 * InvalidDataException.
 */
using System;
using System.Security.Cryptography;
using libFFWP.helpers;

namespace libFFWP.FFWP_Types {
    public class cFFWPSignature {
        public enum eAlgorithm {
            SA_ECC = 1
        }

        //SIZE ... 2byte ... size of whole section
        //SA_ALGORITHM .. 2 byte .. 1 for "SA_ECC"

        public int iLength;
        public eAlgorithm eiAlgorithm;
        public string strKey;

        public static cFFWPSignature ExtractSignatureFromStream(System.IO.Stream pData, int iOffset = -1) {
            cFFWPSignature pParseSignature = new cFFWPSignature();
            pParseSignature.iLength = cLibFFWP_GlobalFunc.Read16BitUnsigned(pData);
            int iSignatureLength = pParseSignature.iLength;
            UInt16 iPreamble = cLibFFWP_GlobalFunc.Read16BitUnsigned(pData);
            eAlgorithm iAlgoType = (eAlgorithm)iPreamble;
            pParseSignature.eiAlgorithm = iAlgoType;
            byte[] pKey = cLibFFWP_GlobalFunc.ReadNBytes(pData, iSignatureLength - 4);
            return pParseSignature;
        }
    }
}
