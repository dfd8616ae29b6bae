/*
 * Defines the composite key of a localised text (entity id, culture, key) with value equality, and
 * the text entry that carries this key.
 */
using System;
using System.Globalization;


namespace Zallevia.MyProjects.Datastore.Entities
{
    [Serializable]
    public class LocalisedTextCompositeKey
    {
        public virtual string Entity { get; set; }
        public virtual CultureInfo Language { get; set; }
        public virtual string Key { get; set; }

        /// <summary>
        /// Null Language throws here; entity and key are hashed ignoring case, matching Equals.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // Entity, culture name and key are joined before hashing, so keys whose characters
                // shift between parts can share a hash; Equals still tells them apart.
                return 727 * StringComparer.OrdinalIgnoreCase.GetHashCode(Entity + Language.Name + Key);
            }
        }

        public override bool Equals(object obj)
        {
            LocalisedTextCompositeKey other = obj as LocalisedTextCompositeKey;
            // A null argument or one of another type gives false; this key's own Entity, Language
            // and Key must be non-null or the call throws.
            return  (obj != null)  &&
                    Entity.Equals(other?.Entity, StringComparison.OrdinalIgnoreCase)   &&
                    Language.Equals(other?.Language)    &&
                    Key.Equals(other?.Key, StringComparison.OrdinalIgnoreCase);
        }
    }

    [Serializable]
    public class LocalisedTextEntity
    {
        /// <summary>
        /// Starts with an empty key object and a UTC timestamp; callers fill in the key parts.
        /// </summary>
        public LocalisedTextEntity()
        {
            Id = new LocalisedTextCompositeKey();
            LastUpdate = DateTime.UtcNow;
        }

        public virtual LocalisedTextCompositeKey Id { get; set; }
        public virtual string                   Text { get; set; }
        public virtual DateTime                 LastUpdate { get; set; }
    }
}
