/*
 * Loads a firmware container from a file or a seekable stream. ParseFFWPFromStream rewinds to the
 * start and lets cFFWPContainerMeta parse the container header into pContainerMeta. It then
 * follows a chain of images, where each cFFWPImage parses its own header and data blobs and
 * reports where the next image begins. A non-OK code from the header parse is returned as is,
 * while image parsing errors surface as exceptions. Of the two Generate helpers, only
 * GenerateFFWPFromStream turns a non-OK code into an InvalidDataException.
 * PrintDecodedContainerMeta dumps the parsed state and needs a finished parse.
 */
using System;
using System.IO;
using System.Collections.Generic;
using libFFWP.FFWP_Types;
using libFFWP.Image;
using libFFWP.helpers;

namespace libFFWP.Container {
    public class cFFWPContainer {
        public cFFWPContainerMeta pContainerMeta = null;
        public List<cFFWPImage> pImages = null;

        public static cFFWPContainer GenerateFFWPFromFile(string strFileName){
            cFFWPContainer pContainer = new cFFWPContainer();
            pContainer.ParseFFWPFromFile(strFileName);
            return  pContainer;
        }

        /// <summary>
        /// Throws FileNotFoundException when the path does not exist; otherwise the file stream is
        /// disposed as soon as ParseFFWPFromStream returns or throws.
        /// </summary>
        public libFFWPErrors ParseFFWPFromFile(string strFileName){
            if ( File.Exists( strFileName) ){
                using (FileStream file = File.Open(strFileName,FileMode.Open)) {
                    libFFWPErrors iErr = ParseFFWPFromStream(file);
                    return iErr;
                }
            }else{
                throw new System.IO.FileNotFoundException();
            }
        }

        public static cFFWPContainer GenerateFFWPFromStream( Stream pStream){
            cFFWPContainer pContainer = new cFFWPContainer();
            libFFWPErrors iErr = pContainer.ParseFFWPFromStream(pStream);
            if ( iErr != libFFWPErrors.FFWP_OK )
                throw new InvalidDataException( "the FFWP container can't be read: " + iErr.ToString() );
            return  pContainer;
        }

        public libFFWPErrors ParseFFWPFromStream( Stream pStream){
            libFFWPErrors iErr = libFFWPErrors.FFWP_OK;
            // Parsing relies on absolute offsets, so the stream must be seekable, and it is read
            // from its start whatever its position was.
            pStream.Seek(0 ,System.IO.SeekOrigin.Begin );
            cFFWPContainerMeta pParsedMeta;
            iErr = cFFWPContainerMeta.ParseContainerMeta(pStream, -1, out pParsedMeta);
            if ( iErr != libFFWPErrors.FFWP_OK )
                return iErr;
            pContainerMeta = pParsedMeta;
            if(pContainerMeta == null){
                return libFFWPErrors.FFWP_NOT_OK;
            }
            // Images form a chain: each image's iNextImageOffset is its own offset plus its total
            // length, so an image at 0x100 with total length 0x2000 leads to the next at 0x2100;
            // iImagesCount decides how many links are followed.
            var iCurImageOffset = pContainerMeta.GetFirstImageOffset();
            // A fresh list on each call, so reparsing replaces the images instead of appending to
            // them.
            pImages = new List<cFFWPImage>();
            for ( int i = 0; i < pContainerMeta.iImagesCount; i++ ) {
                var pImage = new cFFWPImage();
                pImage.ExtractImageMeta( pStream, ( int )iCurImageOffset );
                pImages.Add(pImage);
                iCurImageOffset = pImage.pImageMeta.iNextImageOffset;
            }
            return iErr;
        }

        /// <summary>
        /// Dereferences pContainerMeta without a check, so it needs a completed parse; each image
        /// is printed by its header's ConsolePrint.
        /// </summary>
        public void PrintDecodedContainerMeta(){
            Console.WriteLine();
            Console.WriteLine("--------------------------------------------------------------------------------------");
            Console.WriteLine( " Container Meta " );
            Console.WriteLine(" ");
            Console.WriteLine( " Preamble    : {0}", pContainerMeta.strPreamble);
            Console.WriteLine( " CRC32       : {0}", pContainerMeta.iCRC32);
            Console.WriteLine( " Hash        : {0}", pContainerMeta.strMD5);
            Console.WriteLine( " Signature   : {0}", pContainerMeta.pSignature);
            Console.WriteLine( " ContainerVersion       : {0}", pContainerMeta.strFFWPVersion);
            Console.WriteLine( " TotalLengthMetaField   : {0}", pContainerMeta.iContainerLength);
            Console.WriteLine( " TotalImageCount        : {0}", pContainerMeta.iTotalLengthContainerMeta);
            Console.WriteLine( " ReleaseDate            : {0}", pContainerMeta.iReleaseTimestamp);
            Console.WriteLine( " ImageCount             : {0}", pContainerMeta.iImagesCount);
            Console.WriteLine( " strDescription         : {0}", pContainerMeta.strDescription);
            Console.WriteLine( " strHistory             : {0}", pContainerMeta.strHistory);
            Console.WriteLine( " strPublisher           : {0}", pContainerMeta.strPublisher);
            if(pContainerMeta.pTLV_Values != null){
                foreach ( var pTlvValue in pContainerMeta.pTLV_Values ) {
                    Console.WriteLine( " pTLV_Values: {0} len {1}", pTlvValue.strType,pTlvValue.iLen);
                }
            }
            if ( pImages != null ) {
                foreach ( var pFFWPImage in pImages ) {
                    Console.WriteLine();
                    Console.WriteLine("-----------------------------");
                    Console.WriteLine( " pImage: {0}", pFFWPImage.pImageMeta.strPreamble );
                    pFFWPImage.pImageMeta.ConsolePrint();
                }
            }
        }
    }
}
