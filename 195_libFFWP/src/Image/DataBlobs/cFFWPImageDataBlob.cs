/*
 * Reads the header of one data blob inside an image: preamble, signature section, total blob
 * length, payload length and a four-character name. The payload itself is left unread, so pData
 * stays null. cFFWPImage calls ExtractImageBlob at each blob offset and steps ahead by
 * iLenOfDataBlob.
 */
using System;
using libFFWP.FFWP_Types;
using libFFWP.helpers;

namespace libFFWP.Image.DataBlobs {
    public class cFFWPImageDataBlob {
        public byte[] pData;

        public int iBlobNumber;

        public string strPreamble;

        public string strName;

        public uint iLenOfData;

        public uint iLenOfDataBlob;

        public uint iLenOfDataHeader;

        public cFFWPSignature pSignature;

        public int iFileOffsetOfDataBlob = -1;

        public void ConsolePrint() {
            Console.WriteLine( "  DataBlob" );
            Console.WriteLine( "   strPreamble                  : {0}", strPreamble);
            Console.WriteLine( "   strName                      : {0}", strName);
            Console.WriteLine( "   iLenOfData                   : {0}", iLenOfData);
            Console.WriteLine( "   iLenOfDataBlob               : {0}", iLenOfDataBlob);
        }

        public static cFFWPImageDataBlob GenerateImageBlob(System.IO.Stream pStream, int iOffset = -1) {
            cFFWPImageDataBlob ImageDataBlob = new cFFWPImageDataBlob();
            ImageDataBlob.ExtractImageBlob( pStream, iOffset );
            return ImageDataBlob;
        }

        public void ExtractImageBlob( System.IO.Stream pStream, int iOffset = -1) {
            // An offset of -1 means reading from the current position; any other value is an
            // absolute seek.
            if ( iOffset != -1 ) {

                pStream.Seek( iOffset, System.IO.SeekOrigin.Begin );
            }

            cFFWPImageDataBlob pImageDataBlobTypeL = this;
            pImageDataBlobTypeL.iFileOffsetOfDataBlob = ( int )pStream.Position;
            pImageDataBlobTypeL.strPreamble = cLibFFWP_GlobalFunc.Read4ByteString( pStream );

            pImageDataBlobTypeL.pSignature =
                cFFWPSignature.ExtractSignatureFromStream( pStream, -1 );

            pImageDataBlobTypeL.iLenOfDataBlob = cLibFFWP_GlobalFunc.Read32BitUnsigned( pStream );

            pImageDataBlobTypeL.iLenOfData = cLibFFWP_GlobalFunc.Read32BitUnsigned( pStream );
            pImageDataBlobTypeL.strName = cLibFFWP_GlobalFunc.Read4ByteString( pStream );
            pImageDataBlobTypeL.pData = null;

            // The header size is whatever the blob length holds beyond the payload, e.g. 0x1040 -
            // 0x1000 = 0x40. The subtraction is unsigned, so a payload longer than the blob wraps
            // to a large value.
            pImageDataBlobTypeL.iLenOfDataHeader = pImageDataBlobTypeL.iLenOfDataBlob - pImageDataBlobTypeL.iLenOfData;
        }
    }
}
