/*
 * Defines the value key of a document's product identifier (document id and part number, compared
 * ignoring case) and the entity that pairs this key with a type code.
 */
using System;


namespace Zallevia.MyProjects.Datastore.Entities
{
    [Serializable]
    public class ProductIdentifierCompositeKey
    {
        public virtual string       DocumentId { get; set; }
        public virtual string       PartNumber { get; set; }

        public override int GetHashCode()
        {
            unchecked 
            {
                // Both parts are lower-cased before hashing to agree with the case-insensitive
                // Equals; a null part throws.
                return (11 * DocumentId.ToLower().GetHashCode()) + (17 * PartNumber.ToLower().GetHashCode());
            }
        }

        public override bool Equals(object obj)
        {
            var other = obj as ProductIdentifierCompositeKey;
            return  (obj != null)  &&
                    PartNumber.Equals(other?.PartNumber, StringComparison.InvariantCultureIgnoreCase)    &&
                    DocumentId.Equals(other?.DocumentId, StringComparison.InvariantCultureIgnoreCase);
        }
    }

    public class ProductIdentifierEntity : EntityBase
    {
        public virtual ProductIdentifierCompositeKey DocumentId   {get; set;}
        /// <summary>
        /// TypeCode is not part of the key, so two entries for the same document and part number
        /// have equal keys whatever their type codes.
        /// </summary>
        public virtual string   TypeCode   {get; set;}
    }
}
