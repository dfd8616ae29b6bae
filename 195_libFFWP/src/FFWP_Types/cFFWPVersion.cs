/*
 * Represents a firmware version built from one of two sources. The 32-bit short version field of
 * an image header yields only major, minor and patch. A long text version, matched with a regular
 * expression, may add a build number, an away-from-tag count, a hash and a date. The bHas flags
 * record which optional parts were present, and ToString renders those parts back in the order the
 * regex expects.
 */
using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using libFFWP.helpers;

namespace libFFWP.FFWP_Types{
    public class cFFWPVersion{
        public UInt16 iMajor;
        public UInt16 iMinor;
        public UInt16 iPatch;
        public int    iBuild;
        public bool   bHasHash;
        public bool   bHasAwayFromTag;
        public bool   bHasDate;
        public string strHash;
        public UInt32 iAwayFromTag;
        public string strDate;

        /// <summary>
        /// Example: major 2, minor 5, patch 1, build 0, bHasAwayFromTag set with 3, and hash
        /// 1a2b3c4d with bHasHash set give v2.5.1-3-g1a2b3c4d; the build appears only when it is
        /// above zero.
        /// </summary>
        public override string ToString() {
            string strVersionString =
                string.Format("v{0}.{1}.{2}", iMajor,iMinor,iPatch);
            if(iBuild > 0){
                strVersionString += string.Format(".{0}",iBuild);
            }
            if(bHasAwayFromTag){
                strVersionString +=string.Format("-{0}",iAwayFromTag);
            }

            if(bHasHash && strHash != null && strHash != ""){
                strVersionString += "-g"+strHash;
            }
            if(bHasDate && strDate != null && strDate != ""){
                strVersionString += "."+strDate;
            }
            return strVersionString;
        }

        /// <summary>
        /// Reads a ShortVersion from 32Bit FFWP Image Defintion
        /// Formt
        ///   .ozzzyyxx.  with  
        ///     zzz Building version Shortversion Major
        ///      yy Minor
        ///      xx Patch
        /// </summary>
        /// <param name="pStream"><c>System.IO.Stream</c>The Stream to be read from </param>
        /// <returns></returns>
        public static cFFWPVersion ReadShortVersion32BitFromStream(System.IO.Stream pStream){
            cFFWPVersion pVersion = new cFFWPVersion();
            // Consumes exactly four bytes: the first is skipped and the next three become major,
            // minor and patch, so bytes 00 02 05 01 give v2.5.1. At end of stream, ReadByte's -1
            // becomes 255 in the byte cast.
            pStream.Seek(1,System.IO.SeekOrigin.Current);
            var major = (byte)pStream.ReadByte();
            var minor = (byte)pStream.ReadByte();
            var patch = (byte)pStream.ReadByte();
            pVersion.iMajor = major;
            pVersion.iMinor = minor;
            pVersion.iPatch = patch;
            pVersion.bHasAwayFromTag = false;
            pVersion.bHasHash = false;
            pVersion.bHasDate = false;
            pVersion.iBuild = 0;
            pVersion.strHash = "";
            return pVersion;
        }

        public static cFFWPVersion ReadFromString(string strVersionString){
            cFFWPVersion pVersion = new cFFWPVersion();
            // The match is unanchored and ends in .*, so trailing text is ignored. For example,
            // v1.2.3-4-g1a2b3c4d gives 1, 2, 3, no build, away 4 (that number must be followed by
            // - or the end) and hash 1a2b3c4d. A hash must be 8 or 9 lowercase hex digits and a
            // date exactly 8 digits.
            string pattern = @"v?(\d+)\.(\d+)\.(\d+)(?:\.(\d+))?(?:(?:-(?:(\d{1,5})(?:-|$))?)?(?:g?([0-9a-f]{8,9})?))?(?:\.(\d{8}))?.*";
            Match m = Regex. Match(strVersionString, pattern);
            if (!m.Success){
                throw new ArgumentException( "Invalid version string format." );
            }
            // Parse the matched main version groups as integers  
            pVersion.iMajor = UInt16.Parse( m.Groups [1].Value );
            pVersion.iMinor = UInt16.Parse( m.Groups [2].Value );
            pVersion.iPatch = UInt16.Parse( m.Groups [3].Value );
            if (m.Groups [4].Success){
                // UInt16.Parse throws OverflowException for any part above 65535, including the
                // build even though it is stored as int.
                pVersion.iBuild = UInt16.Parse( m.Groups [4].Value );
            }else{
                pVersion.iBuild = 0;
            }
            pVersion.bHasAwayFromTag = m.Groups [5].Success;
            if ( pVersion.bHasAwayFromTag ) {
                pVersion.iAwayFromTag = UInt32.Parse( m.Groups [5].Value );
            }else{
                pVersion.iAwayFromTag = 0;
            }
            pVersion.bHasHash = m.Groups [6].Success;
            if ( pVersion.bHasHash ) {
                pVersion.strHash = m.Groups [6].Value;
            }else{
                pVersion.strHash = string.Empty;
            }
            pVersion.bHasDate = m.Groups [7].Success;
            if ( pVersion.bHasDate ) {
                pVersion.strDate = m.Groups [7].Value;
            }else{
                pVersion.strDate = string.Empty;
            }
            return pVersion;
        }

    }
}
