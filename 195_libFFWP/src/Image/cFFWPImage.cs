/*
 * Parses one image. cFFWPImageMeta reads the header, then data blob headers are read back to back
 * from the header's end. Each blob advances the cursor by its own length while the cursor stays
 * below the image end minus 8.
 */
using System.Linq.Expressions;
using libFFWP.FFWP_Types;
using libFFWP.Image.Compatibility;
using libFFWP.Image.DataBlobs;
using libFFWP.Image.UpdateProcedure;
using libFFWP.helpers;

namespace libFFWP.Image {
    public class cFFWPImage {
        public cFFWPImageMeta pImageMeta = null;

        public void ExtractImageMeta( System.IO.Stream pStream, int iOffset ) {
            pImageMeta = new cFFWPImageMeta();
            pImageMeta.ParseImageMeta( pStream, iOffset );
            pStream.Seek( pImageMeta.iImageOffset + pImageMeta.iImageHeaderTotalLength,
                System.IO.SeekOrigin.Begin );
            uint i = pImageMeta.iImageOffset + pImageMeta.iImageHeaderTotalLength;
            pImageMeta.pDataBlobs = new System.Collections.Generic.List<cFFWPImageDataBlob>();
            while ( i < pImageMeta.iImageOffset + pImageMeta.iImageTotalLength - 8 ) {
                var pDataBlob = new cFFWPImageDataBlob();
                pDataBlob.ExtractImageBlob( pStream, ( int )i );
                // Rejecting zero or overlong lengths also guarantees the loop advances; e.g. at
                // 0x180, a blob of 0x40 moves the cursor to 0x1C0.
                if ( pDataBlob.iLenOfDataBlob == 0 || pDataBlob.iLenOfDataBlob > pStream.Length - i ) {
                    throw new System.IO.InvalidDataException( "invalid data blob length: " + pDataBlob.iLenOfDataBlob.ToString() );
                }
                pImageMeta.pDataBlobs.Add( pDataBlob );
                i += pDataBlob.iLenOfDataBlob;
            }
        }
    }
}
