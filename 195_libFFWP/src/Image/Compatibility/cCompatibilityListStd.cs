/*
 * Exposes a compatibility list's format identifier, entry count, byte length and entries through
 * read-only properties. The private constructor only starts the entry list empty, so the numeric
 * fields keep their zero defaults unless set inside the class.
 */
using System;
using System.Collections.Generic;

namespace libFFWP.Image.Compatibility {
    class cCompatibilityListStd {
        private UInt16 _CompatibilityFormatIdentifier;
        private UInt16 _iLengthOfCompatibilityList;
        private UInt16 _iByteLengthOfCompatibilityList;
        private List<IFFWPImageCompatibilityListEntry> _pCompatibilityList;

        private cCompatibilityListStd() {
            _pCompatibilityList = new List<IFFWPImageCompatibilityListEntry>();
        }

        public UInt16 CompatibilityFormatIdentifier {
            get { return _CompatibilityFormatIdentifier; }
        }

        public UInt16 iLengthOfCompatibilityList {
            get { return _iLengthOfCompatibilityList; }
        }

        public UInt16 iByteLengthOfCompatibilityList {
            get { return _iByteLengthOfCompatibilityList; }
        }

        public List<IFFWPImageCompatibilityListEntry> pCompatibilityList {
            get { return _pCompatibilityList; }
        }
    }
}
