/*
 * Path made of catalog name elements and compared by value. It joins the elements with '/' in
 * plain, URI-escaped or tail-only form. Parent and extended paths are built as new instances
 * instead of changing this one.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Catalog
{
    public class CatalogPath
    {
        public CatalogPath()
            :this(Array.Empty<string>())
        {
        }

        public CatalogPath(string[] elements)
        {
            Elements = elements;
        }

        public string[] Elements { get; }

        public override string ToString()
        {
            return string.Join("/", Elements);
        }

        public string ToEscapedString()
        {
            return string.Join("/", Elements.Select(Uri.EscapeDataString));
        }

        /// <summary>
        /// Takes the last lastElements elements and keeps the first count of them. A count of zero
        /// or less, or one larger than that tail, means the whole tail. For example, with elements
        /// a/b/c/d, ToString(3, 2) copies from index 1 and gives "b/c", while ToString(3) gives
        /// "b/c/d".
        /// </summary>
        public string ToString(int lastElements, int count = 0)
        {
            if (lastElements >= Elements.Length)
            {
                lastElements = Elements.Length;
            }

            if (count <= 0 || count > lastElements)
            {
                count = lastElements;
            }

            var items = new string[count];
            Array.Copy(Elements, Elements.Length - lastElements, items, 0, count);

            return string.Join("/", items);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is CatalogPath catalogPath))
            {
                // Objects that are not a CatalogPath fall back to object's reference equality.
                return base.Equals(obj);
            }

            if (catalogPath.Elements.Length != Elements.Length)
            {
                return false;
            }
            // Elements are compared position by position using ordinal string equality.
            return !catalogPath.Elements.Where((t, i) => t != Elements[i]).Any();
        }

        public override int GetHashCode()
        {
            // XOR of the element hashes ignores order, so a/b and b/a hash alike while still
            // comparing unequal. This stays consistent with Equals.
            return Elements.Aggregate(Elements.Length.GetHashCode(), (current, element) => current ^ element.GetHashCode());
        }

        [JsonIgnore]
        public string LastElement => Elements.Length >= 1 ? Elements[Elements.Length - 1] : null;

        [JsonIgnore]
        public string PreviousElement => Elements.Length >= 2 ? Elements[Elements.Length - 2] : null;

        [JsonIgnore]
        public CatalogPath PreviousPath
        {
            get
            {
                // An empty path yields another empty path instead of failing.
                var count = Elements.Length - 1;
                if (count < 0)
                {
                    count = 0;
                }
                var items = new string[count];
                for (int i = 0; i < count; i++)
                {
                    items[i] = Elements[i];
                }
                return new CatalogPath(items);
            }
        }

        public CatalogPath Append(string path)
        {
            var items = new string[Elements.Length + 1];
            Elements.CopyTo(items, 0);
            items[Elements.Length] = path;
            return new CatalogPath(items);
        }
    }
}
