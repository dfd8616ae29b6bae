/*
 * Exposes the TranslationItem values held by CMMOSTTranslationTable, a DrivesTranslationTable,
 * through get-only properties. Each property returns its matching field directly and does no
 * computation, caching, null check or validation. A caller therefore always sees whatever the
 * field holds at the moment of the call, and the properties place no order on the calls made to
 * them.
 */
using Zallevia.EditorSDK.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    public partial class CMMOSTTranslationTable : DrivesTranslationTable
    {
        #region public properties

        //FHPPPlus TranslationItems
        public TranslationItem FHPPObject01A7xx
        {
            // Returns the field reference itself, so repeated reads give the same instance until
            // the field is reassigned. If the field is still null when this runs, null comes back
            // without an exception, and callers must handle that case themselves.
            get { return fHPPObject01A7xx; }
        }

        /// <summary>
        /// Like every property here, this one has no setter, so code outside the class can read the
        /// item but cannot replace it through the property.
        /// </summary>
        public TranslationItem FHPPObject01A9xx
        {
            get { return fHPPObject01A9xx; }
        }

        public TranslationItem FHPPObject01AAxx
        {
            get { return fHPPObject01AAxx; }
        }

        public TranslationItem FHPPObject01ABxx
        {
            get { return fHPPObject01ABxx; }
        }

        public TranslationItem FHPPObject01AExx
        {
            get { return fHPPObject01AExx; }
        }

        public TranslationItem FHPPObject01AFxx
        {
            get { return fHPPObject01AFxx; }
        }

        public TranslationItem FHPPObject01B0xx
        {
            get { return fHPPObject01B0xx; }
        }

        public TranslationItem FHPPObject01B1xx
        {
            get { return fHPPObject01B1xx; }
        }

        public TranslationItem FHPPObject01B2xx
        {
            get { return fHPPObject01B2xx; }
        }

        public TranslationItem FHPPObject01B3xx
        {
            get { return fHPPObject01B3xx; }
        }

        public TranslationItem FHPPObject01B4xx
        {
            get { return fHPPObject01B4xx; }
        }

        public TranslationItem FHPPObject01B5xx
        {
            get { return fHPPObject01B5xx; }
        }

        public TranslationItem FHPPObject01B6xx
        {
            get { return fHPPObject01B6xx; }
        }

        public TranslationItem FHPPObject01B7xx
        {
            get { return fHPPObject01B7xx; }
        }

        public TranslationItem FHPPObject01B8xx
        {
            get { return fHPPObject01B8xx; }
        }

        /// <summary>
        /// The naming differs across these properties, with some ending in xx and others in fixed
        /// characters, but the accessor code is identical for all of them, so the name alone
        /// decides nothing at run time.
        /// </summary>
        public TranslationItem FHPPObject01F401
        {
            get { return fHPPObject01F401; }
        }

        public TranslationItem FHPPObject01F5xx
        {
            get { return fHPPObject01F5xx; }
        }

        public TranslationItem FHPPObject01F601
        {
            get { return fHPPObject01F601; }
        }

        public TranslationItem FHPPObject01F701
        {
            get { return fHPPObject01F701; }
        }

        public TranslationItem FHPPObject020001
        {
            get { return fHPPObject020001; }
        }

        public TranslationItem FHPPObject021201
        {
            get { return fHPPObject021201; }
        }

        public TranslationItem FHPPObject021301
        {
            get { return fHPPObject021301; }
        }

        public TranslationItem FHPPObject021401
        {
            get { return fHPPObject021401; }
        }

        public TranslationItem FHPPObject021601
        {
            get { return fHPPObject021601; }
        }

        public TranslationItem FHPPObject021A01
        {
            get { return fHPPObject021A01; }
        }

        public TranslationItem FHPPObject021B01
        {
            get { return fHPPObject021B01; }
        }

        public TranslationItem FHPPObject024901
        {
            get { return fHPPObject024901; }
        }

        public TranslationItem FHPPObject024A01
        {
            get { return fHPPObject024A01; }
        }

        public TranslationItem FHPPObject024B01
        {
            get { return fHPPObject024B01; }
        }

        public TranslationItem FHPPObject024C01
        {
            get { return fHPPObject024C01; }
        }

        public TranslationItem FHPPObject024D01
        {
            get { return fHPPObject024D01; }
        }

        public TranslationItem FHPPObject024E01
        {
            get { return fHPPObject024E01; }
        }

        public TranslationItem FHPPObject024F01
        {
            get { return fHPPObject024F01; }
        }

        public TranslationItem FHPPObject025001
        {
            get { return fHPPObject025001; }
        }

        public TranslationItem FHPPObject025101
        {
            get { return fHPPObject025101; }
        }

        public TranslationItem FHPPObject025201
        {
            get { return fHPPObject025201; }
        }

        public TranslationItem FHPPObject025301
        {
            get { return fHPPObject025301; }
        }

        public TranslationItem FHPPObject025801
        {
            get { return fHPPObject025801; }
        }

        public TranslationItem FHPPObject025901
        {
            get { return fHPPObject025901; }
        }

        public TranslationItem FHPPObject03E801
        {
            get { return fHPPObject03E801; }
        }

        public TranslationItem FHPPObject03E9xx
        {
            get { return fHPPObject03E9xx; }
        }

        public TranslationItem FHPPObject03EAxx
        {
            get { return fHPPObject03EAxx; }
        }

        public TranslationItem FHPPObject03EBxx
        {
            get { return fHPPObject03EBxx; }
        }

        public TranslationItem FHPPObject03EDxx
        {
            get { return fHPPObject03EDxx; }
        }

        public TranslationItem FHPPObject03F201
        {
            get { return fHPPObject03F201; }
        }

        public TranslationItem FHPPObject03F301
        {
            get { return fHPPObject03F301; }
        }

        public TranslationItem FHPPObject03F4xx
        {
            get { return fHPPObject03F4xx; }
        }

        public TranslationItem FHPPObject03F501
        {
            get { return fHPPObject03F501; }
        }

        public TranslationItem FHPPObject03F701
        {
            get { return fHPPObject03F701; }
        }

        public TranslationItem FHPPObject03F901
        {
            get { return fHPPObject03F901; }
        }

        public TranslationItem FHPPObject0400xx
        {
            get { return fHPPObject0400xx; }
        }

        public TranslationItem FHPPObject040501
        {
            get { return fHPPObject040501; }
        }

        public TranslationItem FHPPObject041001
        {
            get { return fHPPObject041001; }
        }

        public TranslationItem FHPPObject041101
        {
            get { return fHPPObject041101; }
        }

        public TranslationItem FHPPObject042Cxx
        {
            get { return fHPPObject042Cxx; }
        }

        public TranslationItem FHPPObject043201
        {
            get { return fHPPObject043201; }
        }

        /// <summary>
        /// Group properties use exactly the same pass-through getter as the object properties
        /// around them. Each one reads only its own field, so reading a group does not read, fill
        /// or check any of the object items listed after it.
        /// </summary>
        public TranslationItem FHPPGroup2
        {
            get { return fHPPGroup2; }
        }

        public TranslationItem FHPPObject00CD01
        {
            get { return fHPPObject00CD01; }
        }

        public TranslationItem FHPPObject00E601
        {
            get { return fHPPObject00E601; }
        }

        public TranslationItem FHPPObject011801
        {
            get { return fHPPObject011801; }
        }

        public TranslationItem FHPPGroup3
        {
            get { return fHPPGroup3; }
        }

        public TranslationItem FHPPObject012Cxx
        {
            get { return fHPPObject012Cxx; }
        }

        public TranslationItem FHPPObject012Dxx
        {
            get { return fHPPObject012Dxx; }
        }

        public TranslationItem FHPPObject012F01
        {
            get { return fHPPObject012F01; }
        }

        public TranslationItem FHPPObject013001
        {
            get { return fHPPObject013001; }
        }

        public TranslationItem FHPPObject0136xx
        {
            get { return fHPPObject0136xx; }
        }

        public TranslationItem FHPPObject015E01
        {
            get { return fHPPObject015E01; }
        }

        public TranslationItem FHPPObject015F01
        {
            get { return fHPPObject015F01; }
        }

        public TranslationItem FHPPGroup4
        {
            get { return fHPPGroup4; }
        }

        public TranslationItem FHPPObject01FE01
        {
            get { return fHPPObject01FE01; }
        }

        public TranslationItem FHPPObject020801
        {
            get { return fHPPObject020801; }
        }

        public TranslationItem FHPPObject021C01
        {
            get { return fHPPObject021C01; }
        }

        public TranslationItem FHPPObject021D01
        {
            get { return fHPPObject021D01; }
        }

        public TranslationItem FHPPObject021E01
        {
            get { return fHPPObject021E01; }
        }

        public TranslationItem FHPPObject021F01
        {
            get { return fHPPObject021F01; }
        }

        public TranslationItem FHPPObject022001
        {
            get { return fHPPObject022001; }
        }

        public TranslationItem FHPPObject022301
        {
            get { return fHPPObject022301; }
        }

        public TranslationItem FHPPObject022401
        {
            get { return fHPPObject022401; }
        }

        public TranslationItem FHPPObject022801
        {
            get { return fHPPObject022801; }
        }

        public TranslationItem FHPPObject023001
        {
            get { return fHPPObject023001; }
        }

        public TranslationItem FHPPObject023101
        {
            get { return fHPPObject023101; }
        }

        public TranslationItem FHPPObject023601
        {
            get { return fHPPObject023601; }
        }

        public TranslationItem FHPPObject024501
        {
            get { return fHPPObject024501; }
        }

        public TranslationItem FHPPObject024601
        {
            get { return fHPPObject024601; }
        }

        public TranslationItem FHPPGroup5
        {
            get { return fHPPGroup5; }
        }

        public TranslationItem FHPPObject03FE01
        {
            get { return fHPPObject03FE01; }
        }

        public TranslationItem FHPPObject03FF01
        {
            get { return fHPPObject03FF01; }
        }

        public TranslationItem FHPPObject040301
        {
            get { return fHPPObject040301; }
        }

        public TranslationItem FHPPObject041201
        {
            get { return fHPPObject041201; }
        }

        public TranslationItem FHPPObject041301
        {
            get { return fHPPObject041301; }
        }

        public TranslationItem FHPPObject041501
        {
            get { return fHPPObject041501; }
        }

        public TranslationItem FHPPObject042301
        {
            get { return fHPPObject042301; }
        }

        public TranslationItem FHPPObject042A01
        {
            get { return fHPPObject042A01; }
        }

        public TranslationItem FHPPObject042F01
        {
            get { return fHPPObject042F01; }
        }

        /// <summary>
        /// A new item added to this list needs a field of the same TranslationItem type and a
        /// getter in this same form. The surrounding region markers only group the code for the
        /// editor and have no effect on how it runs.
        /// </summary>
        public TranslationItem FHPPObject043101
        {
            get { return fHPPObject043101; }
        }

        #endregion public properties
    }
}
