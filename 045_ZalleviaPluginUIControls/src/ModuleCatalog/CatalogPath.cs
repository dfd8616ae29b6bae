/*
 * Holds a path as an ordered array of string segments and derives parent paths, extended paths and
 * joined text from it. The array passed in is stored as it is, not copied, while PreviousPath and
 * Append always build new arrays and new instances. Equality compares segments pairwise, so two
 * separately built paths with the same segments are equal.
 */
using System;
using System.Linq;

namespace Zallevia.Plugin.UI.Controls.ModuleCatalog
{
    public class CatalogPath
    {
        public CatalogPath(string[] elements)
        {
            Elements = elements;
        }

        public string[] Elements { get; }

        public string LastElement
        {
            get
            {
                // An empty path yields null rather than throwing.
                return Elements.Length >= 1 ? Elements[Elements.Length - 1] : null;
            }
        }

        public string PreviousElement
        {
            get
            {
                return Elements.Length >= 2 ? Elements[Elements.Length - 2] : null;
            }
        }

        public CatalogPath PreviousPath
        {
            get
            {
                // On an empty path the parent is another empty path instead of an error.
                var prevLength = Elements.Length - 1;
                if(prevLength < 0)
                {
                    prevLength = 0;
                }
                var prevElements = new string[prevLength];
                for(int i = 0; i < prevLength; i++)
                {
                    prevElements[i] = Elements[i];
                }
                return new CatalogPath(prevElements);
            }
        }

        public override string ToString()
        {
            return string.Join("/", Elements);
        }

        public string ToEscapedString()
        {
            // Each segment is escaped on its own, so a "/" inside a segment becomes "%2F" and
            // cannot be mistaken for the separator.
            return string.Join("/", Elements.Select(Uri.EscapeDataString));
        }

        /// <summary>
        /// Takes the last lastElements segments and keeps the first count of them. With a/b/c/d,
        /// ToString(2) gives "c/d" and ToString(3, 1) gives "b"; a count of zero or above
        /// lastElements means all of them.
        /// </summary>
        public string ToString(int lastElements, int count = 0)
        {
            if (lastElements >= Elements.Length)
            {
                return ToString();
            }

            if (count <= 0 || count > lastElements)
            {
                count = lastElements;
            }

            var elements = new string[count];

            Array.Copy(Elements, Elements.Length - lastElements, elements, 0, count);

            return string.Join("/", elements);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is CatalogPath path))
            {
                // Any other type falls back to reference equality from object.Equals.
                return base.Equals(obj);
            }
            
            if (path.Elements.Length != Elements.Length)
            {
                return false;
            }

            return !path.Elements.Where((t, i) => t != Elements[i]).Any();
        }

        public override int GetHashCode()
        {
            // XOR ignores order, so a/b and b/a get the same hash, but Equals still tells them
            // apart.
            return Elements.Aggregate(Elements.Length.GetHashCode(), (current, element) => current ^ element.GetHashCode());
        }

        public CatalogPath Append(string path)
        {
            var elements = new string[Elements.Length + 1];
            Elements.CopyTo(elements, 0);
            elements[Elements.Length] = path;
            return new CatalogPath(elements);
        }
    }
}
