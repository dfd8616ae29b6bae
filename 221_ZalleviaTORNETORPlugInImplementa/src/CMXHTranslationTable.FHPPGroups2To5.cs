/*
 * Exposes a set of TranslationItem values held by CMXHTranslationTable through read-only
 * properties, so callers can read each item but cannot assign a different one through these
 * members. The properties come in four runs, each led by an FHPPGroup property, numbered 2 to 5,
 * and followed by the FHPPObject properties declared after it. Each getter returns the field whose
 * name is the property name with a lowercase first letter. A getter does no computation, caching,
 * conversion or check, so it yields whatever its field holds at the moment of the call.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh
{
    using EditorSDK.Translation;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    public partial class CMXHTranslationTable : DrivesTranslationTable
    {
        #region Public Properties

        /// <summary>
        /// FHPPGroup2 leads the shortest run, three object properties from FHPPObject00CD01 to
        /// FHPPObject011801. The grouping exists only in the order of declaration; no getter refers
        /// to its group item or to any other item, so any link between a group and its objects is
        /// not expressed in these members.
        /// </summary>
        public TranslationItem FHPPGroup2
        {
            get
            {
                return fHPPGroup2;
            }
        }

        public TranslationItem FHPPObject00CD01
        {
            get
            {
                return fHPPObject00CD01;
            }
        }
        public TranslationItem FHPPObject00E601
        {
            get
            {
                return fHPPObject00E601;
            }
        }
        public TranslationItem FHPPObject011801
        {
            get
            {
                return fHPPObject011801;
            }
        }
        /// <summary>
        /// FHPPGroup3 leads seven object properties, FHPPObject012Cxx through FHPPObject015F01.
        /// </summary>
        public TranslationItem FHPPGroup3
        {
            get
            {
                return fHPPGroup3;
            }
        }

        /// <summary>
        /// Names ending in xx, such as this one, FHPPObject012Dxx and FHPPObject0136xx, follow a
        /// different pattern from those ending in 01. Their getters are built the same way, each
        /// returning one TranslationItem field.
        /// </summary>
        public TranslationItem FHPPObject012Cxx
        {
            get
            {
                return fHPPObject012Cxx;
            }
        }
        public TranslationItem FHPPObject012Dxx
        {
            get
            {
                return fHPPObject012Dxx;
            }
        }
        public TranslationItem FHPPObject012F01
        {
            get
            {
                return fHPPObject012F01;
            }
        }
        public TranslationItem FHPPObject013001
        {
            get
            {
                return fHPPObject013001;
            }
        }
        public TranslationItem FHPPObject0136xx
        {
            get
            {
                return fHPPObject0136xx;
            }
        }
        public TranslationItem FHPPObject015E01
        {
            get
            {
                return fHPPObject015E01;
            }
        }
        public TranslationItem FHPPObject015F01
        {
            get
            {
                return fHPPObject015F01;
            }
        }
        /// <summary>
        /// FHPPGroup4 leads the longest run, fifteen object properties from FHPPObject01FE01 to
        /// FHPPObject024601.
        /// </summary>
        public TranslationItem FHPPGroup4
        {
            get
            {
                return fHPPGroup4;
            }
        }

        public TranslationItem FHPPObject01FE01
        {
            get
            {
                return fHPPObject01FE01;
            }
        }
        public TranslationItem FHPPObject020801
        {
            get
            {
                return fHPPObject020801;
            }
        }
        public TranslationItem FHPPObject021C01
        {
            get
            {
                return fHPPObject021C01;
            }
        }
        public TranslationItem FHPPObject021D01
        {
            get
            {
                return fHPPObject021D01;
            }
        }
        public TranslationItem FHPPObject021E01
        {
            get
            {
                return fHPPObject021E01;
            }
        }
        public TranslationItem FHPPObject021F01
        {
            get
            {
                return fHPPObject021F01;
            }
        }
        public TranslationItem FHPPObject022001
        {
            get
            {
                return fHPPObject022001;
            }
        }
        public TranslationItem FHPPObject022301
        {
            get
            {
                return fHPPObject022301;
            }
        }
        public TranslationItem FHPPObject022401
        {
            get
            {
                return fHPPObject022401;
            }
        }
        public TranslationItem FHPPObject022801
        {
            get
            {
                return fHPPObject022801;
            }
        }
        public TranslationItem FHPPObject023001
        {
            get
            {
                return fHPPObject023001;
            }
        }
        public TranslationItem FHPPObject023101
        {
            get
            {
                return fHPPObject023101;
            }
        }
        public TranslationItem FHPPObject023601
        {
            get
            {
                return fHPPObject023601;
            }
        }
        public TranslationItem FHPPObject024501
        {
            get
            {
                return fHPPObject024501;
            }
        }
        public TranslationItem FHPPObject024601
        {
            get
            {
                return fHPPObject024601;
            }
        }
        /// <summary>
        /// FHPPGroup5 leads the last run, ten object properties from FHPPObject03FE01 to
        /// FHPPObject043101.
        /// </summary>
        public TranslationItem FHPPGroup5
        {
            get
            {
                return fHPPGroup5;
            }
        }

        public TranslationItem FHPPObject03FE01
        {
            get
            {
                return fHPPObject03FE01;
            }
        }
        public TranslationItem FHPPObject03FF01
        {
            get
            {
                return fHPPObject03FF01;
            }
        }
        public TranslationItem FHPPObject040301
        {
            get
            {
                return fHPPObject040301;
            }
        }
        public TranslationItem FHPPObject041201
        {
            get
            {
                return fHPPObject041201;
            }
        }
        public TranslationItem FHPPObject041301
        {
            get
            {
                return fHPPObject041301;
            }
        }
        public TranslationItem FHPPObject041501
        {
            get
            {
                return fHPPObject041501;
            }
        }
        public TranslationItem FHPPObject042301
        {
            get
            {
                return fHPPObject042301;
            }
        }
        public TranslationItem FHPPObject042A01
        {
            get
            {
                return fHPPObject042A01;
            }
        }
        public TranslationItem FHPPObject042F01
        {
            get
            {
                return fHPPObject042F01;
            }
        }
        /// <summary>
        /// Last accessor in the region. A new item in this style needs a field named like the
        /// property but with a lowercase first letter, plus a getter of the same shape, placed
        /// after the group property it belongs with so the declaration order still shows the
        /// grouping.
        /// </summary>
        public TranslationItem FHPPObject043101
        {
            get
            {
                return fHPPObject043101;
            }
        }
        #endregion
    }
}
