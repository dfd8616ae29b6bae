/*
 * One compatibility list entry as read by ParseImageMeta. iEntryLength spans the whole entry: 10
 * fixed bytes (length, module code, hardware revision, compat version) plus a detail string of the
 * remaining bytes. iEntryNr is the entry's position in the list.
 */
using System;

namespace libFFWP.Image.Compatibility {
    public class cFFWPImageCompatibilityListEntryMCHV : IFFWPImageCompatibilityListEntry {
        public ushort iEntryLength;
        public uint cModuleCode;
        public ushort cHWRev;
        public ushort cSoftwareCompatVersion;
        public string strDetailledCompatString;
        public int iEntryNr;

        public void ConsolePrint() {
            Console.WriteLine( "  Compatibility Entry MCHV" );
            Console.WriteLine( "  cModuleCode                  : {0}", cModuleCode );
            Console.WriteLine( "  cHWRev                       : {0}", cHWRev );
            Console.WriteLine( "  cSoftwareCompatVersion       : {0}", cSoftwareCompatVersion );
        }
    }
}
