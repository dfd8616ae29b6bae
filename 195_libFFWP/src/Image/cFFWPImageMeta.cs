/*
 * Decodes one image header from a seekable stream and keeps its fields for printing and lookup.
 * ParseImageMeta reads the fixed header, two length-prefixed strings and a run of TLV records up
 * to the end of the common header. It then reads the compatibility list and, after 4-byte
 * alignment, the update procedure section. It also derives iNextImageOffset, which cFFWPContainer
 * follows to the next image. The version comes first from the 32-bit field and is replaced by an
 * ILVS TLV when one is present. pDataBlobs is filled afterwards by cFFWPImage, not here.
 */
using System.Collections.Generic;
using libFFWP.FFWP_Types;
using libFFWP.Image.Compatibility;
using libFFWP.Image.UpdateProcedure;
using libFFWP.Image.DataBlobs;
using libFFWP.helpers;
using System.IO;
using System;
using System.Text;

namespace libFFWP.Image {
    public class cFFWPImageMeta {
        public string strPreamble = "";

        public cFFWPSignature pSignature;

        public uint iImageTotalLength;

        public uint iImageHeaderTotalLength;

        public uint iCommonHeaderLength;

        public uint iNumberOfDataBlobs;

        public uint iUpdateProcedure;

        public string strDescription = "";

        public string strHistory = "";

        /// <summary>
        /// Decoded from the 32-bit version field; only major, minor and patch are filled.
        /// </summary>
        private cFFWPVersion pFirmwareShortVersion;

        /// <summary>
        /// Starts as the same object as the short version and is replaced by the version parsed
        /// from an ILVS TLV, if any.
        /// </summary>
        private cFFWPVersion pFirmwareVersion;

        // alternatively this is the version of the Image ... sofar we do not know a clear significance of one.
        private uint iSoftwareVersion;

        public string strVersionString = "";

        /// <summary>
        /// Created once per instance and only appended to, so parsing twice on one instance
        /// accumulates records.
        /// </summary>
        public List<cTLV_Value> pTLV_Values = new List<cTLV_Value>();

        public cFFWPImageCompatibilityList pCompatibilityList;

        public FFWPUpdateProcedureMetaBase pUpdateProcedureMeta;

        public List<cFFWPImageDataBlob> pDataBlobs;

        public uint iNextImageOffset;

        public uint iImageOffset;

        /// <summary>
        /// A linear scan that returns the first record whose type equals strType exactly, or null
        /// when none does.
        /// </summary>
        public cTLV_Value GetTLVValue( string strType ) {
            foreach ( var Tlv in pTLV_Values ) {
                if ( Tlv.strType == strType ) {
                    return Tlv;
                }
            }
            return null;
        }

        /// <summary>
        /// Needs a finished ParseImageMeta, since both versions and the compatibility list are
        /// dereferenced unchecked; only ILVS payloads are printed as UTF-8 text.
        /// </summary>
        public void ConsolePrint() {
            Console.WriteLine( " Preamble                : {0}", strPreamble );
            Console.WriteLine( " iImageTotalLength       : {0}", iImageTotalLength );
            Console.WriteLine( " iImageHeaderTotalLength : {0}", iImageHeaderTotalLength );
            Console.WriteLine( " iCommonHeaderLength     : {0}", iCommonHeaderLength );
            Console.WriteLine( " iNumberOfDataBlobs      : {0}", iNumberOfDataBlobs );
            Console.WriteLine( " iUpdateProcedure        : {0}", iUpdateProcedure );
            Console.WriteLine( "  strDescription         : {0}", strDescription );
            Console.WriteLine( "  strHistory             : {0}", strHistory );
            Console.WriteLine( " Firmware Version        : {0}  (HasAwayFromTag: {1}, HasHash: {2}, HasDate: {3})",
                pFirmwareVersion.ToString(), pFirmwareVersion.bHasAwayFromTag,
                pFirmwareVersion.bHasHash,
                pFirmwareVersion.bHasDate );
            Console.WriteLine( " Simple Version String        : {0}", pFirmwareShortVersion.ToString() );
            if ( pTLV_Values != null ) {
                foreach ( var Tlv in pTLV_Values ) {
                    if ( Tlv.strType == "ILVS" )
                        Console.WriteLine(
                            "  TLV                : {0} len: {1} Value: {2}", Tlv.strType, Tlv.iLen,
                            System.Text.Encoding.UTF8.GetString( Tlv.pData ) );
                    else
                        Console.WriteLine( "  TLV                : {0} len: {1}", Tlv.strType, Tlv.iLen );
                }
            }
            Console.WriteLine( " " );
            cFFWPImageCompatibilityList pCompatibilityList = this.pCompatibilityList;
            Console.WriteLine( "  Compatibility List len : {0}", pCompatibilityList.iLengthOfCompatibilityList );
            foreach ( var CLE in pCompatibilityList.pCompatibilityList ) {
                CLE.ConsolePrint();
            }
            Console.WriteLine( " " );

            // Stays null unless cFFWPImage.ExtractImageMeta has walked the data blobs.
            if ( pDataBlobs != null ) {
                foreach ( var DataBlob in pDataBlobs ) {
                    DataBlob.ConsolePrint();
                }
            }
            else {
                Console.WriteLine( " Mo Data Blobs found in Image " );
            }
        }

        /// <summary>
        /// Leaves the stream just past the update procedure section; cFFWPImage seeks to the header
        /// end afterwards, so blob reading does not depend on where this stops.
        /// </summary>
        public void ParseImageMeta( System.IO.Stream pStream, int iOffset ) {
            cFFWPImageMeta pImageMetaTypeL = this;
            // With -1, the current position is taken as the image start; any other value is an
            // absolute seek. Every later offset is relative to iImageOffset.
            if ( iOffset != -1 ) {
                pImageMetaTypeL.iImageOffset = ( uint )iOffset;
                pStream.Seek( iOffset, System.IO.SeekOrigin.Begin );
            }
            else {
                pImageMetaTypeL.iImageOffset = ( uint )pStream.Position;
            }

            pImageMetaTypeL.strPreamble = cLibFFWP_GlobalFunc.Read4ByteString( pStream );

            // --------------------------------
            // 8 byte Signature

            pImageMetaTypeL.pSignature =
                cFFWPSignature.ExtractSignatureFromStream( pStream, 1 );
            // --------------------------------

            // +4
            pImageMetaTypeL.iImageTotalLength = cLibFFWP_GlobalFunc.Read32BitUnsigned( pStream );
            // +8
            pImageMetaTypeL.iImageHeaderTotalLength = cLibFFWP_GlobalFunc.Read32BitUnsigned( pStream );
            // +12
            pImageMetaTypeL.iCommonHeaderLength = cLibFFWP_GlobalFunc.Read32BitUnsigned( pStream );
            // +16
            pImageMetaTypeL.iNumberOfDataBlobs = cLibFFWP_GlobalFunc.Read16BitUnsigned( pStream );
            // +18
            pImageMetaTypeL.iUpdateProcedure = cLibFFWP_GlobalFunc.Read16BitUnsigned( pStream );
            // +20
            pImageMetaTypeL.iSoftwareVersion = cLibFFWP_GlobalFunc.Read32BitUnsigned( pStream );

            // +20
            pStream.Seek( -4, System.IO.SeekOrigin.Current );
            // The preceding seek steps back over the software version so the same four bytes are
            // decoded again: the first byte is skipped and the next three give major, minor and
            // patch.
            var pShortVersion =
                cFFWPVersion.ReadShortVersion32BitFromStream( pStream );

            pImageMetaTypeL.pFirmwareShortVersion = pShortVersion;
            pImageMetaTypeL.pFirmwareVersion = pShortVersion;
            // This text is overwritten if an ILVS TLV follows.
            pImageMetaTypeL.strVersionString = pShortVersion.ToString();

            // --------------------------------
            // +24 Desciptions and strings

            pImageMetaTypeL.strDescription = cLibFFWP_GlobalFunc.ReadLengthStringField( pStream );
            pImageMetaTypeL.strHistory = cLibFFWP_GlobalFunc.ReadLengthStringField( pStream );

            // Example: an image at 0x4000 with total length 0x1800 gives a next offset of 0x5800.
            pImageMetaTypeL.iNextImageOffset = pImageMetaTypeL.iImageOffset + pImageMetaTypeL.iImageTotalLength;
            //  pos befor array of TLVs
            // --------------------------------

            // --------------------------------
            // Array of TLVs
            var iEndOfHeaderOffset = pImageMetaTypeL.iImageOffset + pImageMetaTypeL.iCommonHeaderLength;
            // Bounds the TLV loop below: the end of the common header must lie inside the stream,
            // or parsing stops with InvalidDataException.
            if ( iEndOfHeaderOffset > pStream.Length ) {
                throw new InvalidDataException( "common header length exceeds the data: " + pImageMetaTypeL.iCommonHeaderLength.ToString() );
            }
            // A record is read only while its 8-byte type and length header fits before the end of
            // the common header. With the end at 0x160 and the position at 0x15C, 0x164 exceeds it
            // and the loop stops. The payload length is checked only against the stream.
            while ( pStream.Position + 8 <= iEndOfHeaderOffset ) {
                var pTLV = new cTLV_Value();
                pTLV.strType = cLibFFWP_GlobalFunc.Read4ByteString( pStream );
                pTLV.iLen = cLibFFWP_GlobalFunc.Read32BitUnsigned( pStream );
                // Lengths above int.MaxValue turn negative in the cast and are rejected by
                // ReadNBytes.
                pTLV.pData = cLibFFWP_GlobalFunc.ReadNBytes( pStream, ( int )pTLV.iLen );
                pImageMetaTypeL.pTLV_Values.Add( pTLV );
                // version for ILVS
                if ( pTLV.strType == "ILVS" ) {
                    // The payload text must match cFFWPVersion.ReadFromString, or an
                    // ArgumentException ends the parse; with several ILVS records, the last one
                    // wins.
                    var pLongVersion =
                        cFFWPVersion.ReadFromString( Encoding.UTF8.GetString( pTLV.pData ) );
                    pImageMetaTypeL.pFirmwareVersion = pLongVersion;
                    pImageMetaTypeL.strVersionString = pLongVersion.ToString();
                }

            }
            // --------------------------------

            // -----------------------------
            // Compatibility List

            pStream.Seek( pImageMetaTypeL.iImageOffset + pImageMetaTypeL.iCommonHeaderLength, System.IO.SeekOrigin.Begin );

            // The seek above puts the stream exactly at the common header's end, skipping any
            // bytes the TLV loop left, because the compatibility list starts there.
            pImageMetaTypeL.pCompatibilityList =
                new cFFWPImageCompatibilityList();

            pImageMetaTypeL.pCompatibilityList.iCompatibilityFormatIdentifier =
                cLibFFWP_GlobalFunc.Read16BitUnsigned( pStream );
            pImageMetaTypeL.pCompatibilityList.iLengthOfCompatibilityList = cLibFFWP_GlobalFunc.Read16BitUnsigned( pStream );

            pImageMetaTypeL.pCompatibilityList.iByteLengthOfCompatibilityList = cLibFFWP_GlobalFunc.Read32BitUnsigned( pStream );

            // Only format identifier 1 is understood. The three list header fields are read before
            // this check, so the stream has already moved 8 bytes when it throws.
            if ( pImageMetaTypeL.pCompatibilityList.iCompatibilityFormatIdentifier != 1 ) {
                throw new Exception( "unknown format identifier of the compatibility list: " + pImageMetaTypeL.pCompatibilityList.iCompatibilityFormatIdentifier.ToString() );
            }
            // --------------------------------
            // Compatibility List Entries

            var pCompatibilityListEntries = new List<IFFWPImageCompatibilityListEntry>();

            // Every entry is read with the MCHV layout, and iLengthOfCompatibilityList counts
            // entries, not bytes.
            for ( int iCurrentCLE = 0; iCurrentCLE <
                  pImageMetaTypeL.pCompatibilityList.iLengthOfCompatibilityList; iCurrentCLE++ ) {
                cFFWPImageCompatibilityListEntryMCHV pCLE_MCHV = new cFFWPImageCompatibilityListEntryMCHV();

                pCLE_MCHV.iEntryLength = cLibFFWP_GlobalFunc.Read16BitUnsigned( pStream );

                pCLE_MCHV.cModuleCode = cLibFFWP_GlobalFunc.Read32BitUnsigned( pStream );

                pCLE_MCHV.cHWRev = cLibFFWP_GlobalFunc.Read16BitUnsigned( pStream );
                pCLE_MCHV.cSoftwareCompatVersion = cLibFFWP_GlobalFunc.Read16BitUnsigned( pStream );

                // The 10 fixed bytes (2 + 4 + 2 + 2) are subtracted, so an iEntryLength of 26
                // leaves a 16-byte detail string. Below 10, the length turns negative and
                // ReadNByteString throws.
                pCLE_MCHV.strDetailledCompatString =
                    cLibFFWP_GlobalFunc.ReadNByteString( pStream, pCLE_MCHV.iEntryLength - 10 );

                pCLE_MCHV.iEntryNr = iCurrentCLE;
                pCompatibilityListEntries.Add( pCLE_MCHV );
            }
            pImageMetaTypeL.pCompatibilityList.pCompatibilityList = pCompatibilityListEntries;
            // --------------------------------
            // Compatibility List
            // -----------------------------
            // ??? well 4 Byte alignment will this hold for all FFWP files??
            pStream.Seek( ( pStream.Position + 3 ) & ~3L, System.IO.SeekOrigin.Begin );

            // --------------------------------
            // Data Blob Structure Update Procedure Meta

            pImageMetaTypeL.pUpdateProcedureMeta = new cFFWP_UpdateProcedureMetaEmpty();

            // 4Byte len no preamble i think 
            pImageMetaTypeL.pUpdateProcedureMeta.iLen = cLibFFWP_GlobalFunc.Read32BitUnsigned( pStream );

            // The seek before the length rounds the position up to a multiple of 4, e.g. 0x1A5 to
            // 0x1A8, while 0x1A8 stays. The section's 4-byte length then gives how many raw bytes
            // follow, and a length past the stream's end throws.
            pImageMetaTypeL.pUpdateProcedureMeta.pData = cLibFFWP_GlobalFunc.ReadNBytes( pStream,
                ( int )pImageMetaTypeL.pUpdateProcedureMeta.iLen );

        }
    }
}
