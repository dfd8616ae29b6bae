/*
 * Exposes translation items of the CMMO drives translation table as read-only properties. Each
 * property returns the field whose name is the same with a lowercase first letter, without
 * computing, checking or caching anything. The Group properties come first in each run, and the
 * Object properties that follow share the same simple getter. Because the class is partial, these
 * properties are members of the same CMMOBaseTranslationTable that derives from
 * DrivesTranslationTable.
 */
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Translation;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase
{
    /// <summary>
    /// This translation table contains all for CMMO.
    /// </summary>
    public partial class CMMOBaseTranslationTable : DrivesTranslationTable
    {
        /// <summary>Gets the fHPPGroup2.</summary>
        public TranslationItem FHPPGroup2
        {
            // Only a getter is declared, so code outside the class cannot put a different item in
            // its place through this property. Each read returns whatever fHPPGroup2 holds at that
            // moment, so a later change to the field inside the class shows up on the next read.
            get { return this.fHPPGroup2; }
        }

        /// <summary>Gets the fHPPObject00CD01.</summary>
        public TranslationItem FHPPObject00CD01
        {
            get { return this.fHPPObject00CD01; }
        }

        /// <summary>Gets the fHPPObject00E601.</summary>
        public TranslationItem FHPPObject00E601
        {
            get { return this.fHPPObject00E601; }
        }

        /// <summary>Gets the fHPPObject011801.</summary>
        public TranslationItem FHPPObject011801
        {
            get { return this.fHPPObject011801; }
        }

        /// <summary>Gets the fHPPGroup3.</summary>
        public TranslationItem FHPPGroup3
        {
            // FHPPGroup3 behaves like the object properties around it: the getter returns its
            // field directly, and where it sits in the file has no effect on what it returns.
            get { return this.fHPPGroup3; }
        }

        /// <summary>Gets the fHPPObject012Cxx.</summary>
        public TranslationItem FHPPObject012Cxx
        {
            // Names ending in xx and names ending in 01 use the same getter pattern, so their
            // suffixes change nothing about how the value is returned.
            get { return this.fHPPObject012Cxx; }
        }

        /// <summary>Gets the fHPPObject012Dxx.</summary>
        public TranslationItem FHPPObject012Dxx
        {
            get { return this.fHPPObject012Dxx; }
        }

        /// <summary>Gets the fHPPObject012F01.</summary>
        public TranslationItem FHPPObject012F01
        {
            get { return this.fHPPObject012F01; }
        }

        /// <summary>Gets the fHPPObject013001.</summary>
        public TranslationItem FHPPObject013001
        {
            get { return this.fHPPObject013001; }
        }

        /// <summary>Gets the fHPPObject0136xx.</summary>
        public TranslationItem FHPPObject0136xx
        {
            get { return this.fHPPObject0136xx; }
        }

        /// <summary>Gets the fHPPObject015E01.</summary>
        public TranslationItem FHPPObject015E01
        {
            get { return this.fHPPObject015E01; }
        }

        /// <summary>Gets the fHPPObject015F01.</summary>
        public TranslationItem FHPPObject015F01
        {
            get { return this.fHPPObject015F01; }
        }

        /// <summary>Gets the fHPPGroup4.</summary>
        public TranslationItem FHPPGroup4
        {
            // Returns fHPPGroup4 as stored; nothing in this getter sets up or replaces the item on
            // first use.
            get { return this.fHPPGroup4; }
        }

        /// <summary>Gets the fHPPObject01FE01.</summary>
        public TranslationItem FHPPObject01FE01
        {
            get { return this.fHPPObject01FE01; }
        }

        /// <summary>Gets the fHPPObject020801.</summary>
        public TranslationItem FHPPObject020801
        {
            get { return this.fHPPObject020801; }
        }

        /// <summary>Gets the fHPPObject021C01.</summary>
        public TranslationItem FHPPObject021C01
        {
            get { return this.fHPPObject021C01; }
        }

        /// <summary>Gets the fHPPObject021D01.</summary>
        public TranslationItem FHPPObject021D01
        {
            get { return this.fHPPObject021D01; }
        }

        /// <summary>Gets the fHPPObject021E01.</summary>
        public TranslationItem FHPPObject021E01
        {
            get { return this.fHPPObject021E01; }
        }

        /// <summary>Gets the fHPPObject021F01.</summary>
        public TranslationItem FHPPObject021F01
        {
            get { return this.fHPPObject021F01; }
        }

        /// <summary>Gets the fHPPObject022001.</summary>
        public TranslationItem FHPPObject022001
        {
            get { return this.fHPPObject022001; }
        }

        /// <summary>Gets the fHPPObject022301.</summary>
        public TranslationItem FHPPObject022301
        {
            get { return this.fHPPObject022301; }
        }

        /// <summary>Gets the fHPPObject022401.</summary>
        public TranslationItem FHPPObject022401
        {
            get { return this.fHPPObject022401; }
        }

        /// <summary>Gets the fHPPObject022801.</summary>
        public TranslationItem FHPPObject022801
        {
            get { return this.fHPPObject022801; }
        }

        /// <summary>Gets the fHPPObject023001.</summary>
        public TranslationItem FHPPObject023001
        {
            get { return this.fHPPObject023001; }
        }

        /// <summary>Gets the fHPPObject023101.</summary>
        public TranslationItem FHPPObject023101
        {
            get { return this.fHPPObject023101; }
        }

        /// <summary>Gets the fHPPObject023601.</summary>
        public TranslationItem FHPPObject023601
        {
            get { return this.fHPPObject023601; }
        }

        /// <summary>Gets the fHPPObject024501.</summary>
        public TranslationItem FHPPObject024501
        {
            get { return this.fHPPObject024501; }
        }

        /// <summary>Gets the fHPPObject024601.</summary>
        public TranslationItem FHPPObject024601
        {
            get { return this.fHPPObject024601; }
        }

        /// <summary>Gets the fHPPGroup5.</summary>
        public TranslationItem FHPPGroup5
        {
            // Returns fHPPGroup5 unchanged; as with the other groups, nothing here links it to the
            // object properties that follow it.
            get { return this.fHPPGroup5; }
        }

        /// <summary>Gets the fHPPObject03FE01.</summary>
        public TranslationItem FHPPObject03FE01
        {
            get { return this.fHPPObject03FE01; }
        }

        /// <summary>Gets the fHPPObject03FF01.</summary>
        public TranslationItem FHPPObject03FF01
        {
            get { return this.fHPPObject03FF01; }
        }

        /// <summary>Gets the fHPPObject040301.</summary>
        public TranslationItem FHPPObject040301
        {
            get { return this.fHPPObject040301; }
        }

        /// <summary>Gets the fHPPObject041201.</summary>
        public TranslationItem FHPPObject041201
        {
            get { return this.fHPPObject041201; }
        }

        /// <summary>Gets the fHPPObject041301.</summary>
        public TranslationItem FHPPObject041301
        {
            get { return this.fHPPObject041301; }
        }

        /// <summary>Gets the fHPPObject041501.</summary>
        public TranslationItem FHPPObject041501
        {
            get { return this.fHPPObject041501; }
        }

        /// <summary>Gets the fHPPObject042301.</summary>
        public TranslationItem FHPPObject042301
        {
            get { return this.fHPPObject042301; }
        }

        /// <summary>Gets the fHPPObject042A01.</summary>
        public TranslationItem FHPPObject042A01
        {
            get { return this.fHPPObject042A01; }
        }

        /// <summary>Gets the fHPPObject042F01.</summary>
        public TranslationItem FHPPObject042F01
        {
            get { return this.fHPPObject042F01; }
        }

        /// <summary>Gets the fHPPObject043101.</summary>
        public TranslationItem FHPPObject043101
        {
            // The last getter returns fHPPObject043101 directly, the same way as all the getters
            // above it.
            get { return this.fHPPObject043101; }
        }
    }
}
