/*
 * Plain holder filled by cFFWPImageMeta.ParseImageMeta, which accepts only format identifier 1 and
 * stores one entry per counted record.
 */
using System.Collections.Generic;

namespace libFFWP.Image.Compatibility {
    public class cFFWPImageCompatibilityList {
        public ushort iCompatibilityFormatIdentifier;
        public ushort iLengthOfCompatibilityList;
        public uint iByteLengthOfCompatibilityList;
        public List<IFFWPImageCompatibilityListEntry> pCompatibilityList;
    }
}
