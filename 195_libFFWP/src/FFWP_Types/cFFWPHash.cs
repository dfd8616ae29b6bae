/*
 * Reads a hash section from the current stream position: a 2-byte length covering the whole
 * section, a 2-byte algorithm code cast to eAlgorithm whatever its value, then length minus 4 key
 * bytes read to reach the section's end. A length below 4 makes ReadNBytes throw.
 */
using System;
using System.Security.Cryptography;
using libFFWP.helpers;

namespace libFFWP.FFWP_Types {
    public class cFFWPHash {
        public enum eAlgorithm {
            SA_ECC = 1
        }

        //SIZE ... 2byte ... size of whole section
        //SA_ALGORITHM .. 2 byte .. 1 for "SA_ECC"
        
        public int iLength;
        public eAlgorithm eiAlgorithm;
        public string strKey;

        public static cFFWPHash ExtractHashFromStream(System.IO.Stream pData, int iOffset = -1) {
            cFFWPHash pParseHash = new cFFWPHash();
            pParseHash.iLength = cLibFFWP_GlobalFunc.Read16BitUnsigned(pData);
            int iHashLength = pParseHash.iLength;
            UInt16 iPreamble = cLibFFWP_GlobalFunc.Read16BitUnsigned(pData);
            eAlgorithm iAlgoType = (eAlgorithm)iPreamble;
            pParseHash.eiAlgorithm = iAlgoType;
            byte[] pKey = cLibFFWP_GlobalFunc.ReadNBytes(pData, iHashLength - 4);
            return pParseHash;
        }
    }
}
