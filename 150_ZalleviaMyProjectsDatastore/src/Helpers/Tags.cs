/*
 * Presents a comma-separated tag string as a list of distinct tags, reaching the string only
 * through the getter and setter delegates given to the constructor. Every public method first
 * calls Decode, which parses the string once and caches the list. Add and Remove then change that
 * cache and write the whole list back through the setter. Tags are compared with default string
 * equality, so matching is case-sensitive.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.MyProjects.Datastore.Helpers
{
    public class Tags
    {
        private List<string> tags;
        private readonly Action<string> setTags;
        private readonly Func<string> getTags;

        /// <summary>
        /// Creates a new tag wrapper object giving specific getter and setter for the underlying data. 
        /// </summary>
        /// <param name="setter">Setter for a comma separated list of tags.</param>
        /// <param name="getter">Getter for a comma separated list of tags.</param>
        public Tags(Action<string> setter, Func<string> getter)
        {
            setTags = setter;
            getTags = getter;
        }

        /// <summary>
        /// Iterator method: Decode runs on the first MoveNext, not when GetTags is called. Adding
        /// or removing tags while an enumeration is in progress makes the list enumerator throw.
        /// </summary>
        public virtual IEnumerable<string> GetTags()
        {
            Decode();
            foreach (var tag in tags)
            {
                yield return tag;
            }
        }

        public virtual bool Contains(string tag)
        {
            Decode();
            return tags.Contains(tag);
        }

        public virtual void Add(string tag)
        {
            Decode();
            if (tags.Contains(tag))
            {
                return;
            }

            tags.Add(tag);
            // Written back joined with a bare comma, so a stored " a, b" becomes "a,b,c" after
            // Add("c").
            setTags(string.Join(",", tags));
        }

        public virtual void Remove(string tag)
        {
            Decode();
            if (!tags.Contains(tag))
            {
                return;
            }
            
            tags.Remove(tag);
            setTags(string.Join(",", tags));
        }

        /// <summary>
        /// Calls the getter only while the cache is null, so changes made to the underlying string
        /// outside this object afterwards are not seen. Example: " x, y,,x " gives [x, y], and a
        /// null string gives an empty list.
        /// </summary>
        private void Decode()
        {
            if (tags == null)
            {
                var taglist = getTags()?.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0);
                tags = new List<string>();
                if (taglist == null)
                {
                    return;
                }

                foreach (var t in taglist)
                {
                    if (!tags.Contains(t))
                    {
                        tags.Add(t);
                    }
                }
            }
        }
    }
}
