using System.Collections;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement
{
    /// <summary>
    /// Class for managing compatibility criteria of version base types.
    /// </summary>
    public class CompatibilityCriteriaDictionary : Hashtable 
    {
        /// <summary>
        /// Compatibility Criteria Diciotnary constructor
        /// </summary>
        public CompatibilityCriteriaDictionary() : base() { }

        /// <summary>
        /// Gets the CompatibilityCriteria for the given type name.
        /// </summary>
        /// <value>
        /// The CompatibilityCriteria for the given type name
        /// </value>
        public CompatibilityCriteria this[string criteria] 
        {
            // Returns null when no criteria is stored under the key, because the Hashtable indexer
            // returns null for a missing key and the cast passes null through.
            get { return ((CompatibilityCriteria)base[criteria]); }
        }

        /// <summary>
        /// Gets a value indicating whether the dictionary has criteria.
        /// </summary>
        /// <value><c>true</c> if has criteria; otherwise, <c>false</c>.</value>
        public bool HasCriteria 
        {
            get { return (Count > 0); }
        }

        /// <summary>
        /// Adds the specified <see cref="CompatibilityCriteria">criteria</see> to the <see cref="CompatibilityCriteriaDictionary"/>
        /// </summary>
        /// <param name="criteria"><see cref="CompatibilityCriteria">criteria</see> to add.</param>
        public void Add(CompatibilityCriteria criteria) 
        {
            // The key is the criteria's VersionTranslationKey, so adding a second criteria with
            // the same key throws an ArgumentException from Hashtable.Add.
            base.Add(criteria.VersionTranslationKey, criteria);
        }
    }
}
