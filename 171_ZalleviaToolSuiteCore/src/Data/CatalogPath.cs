using Zallevia.Common.Contract;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Data
{
    /// <summary>
    /// Represents a catalog path of a product.
    /// </summary>
    public class CatalogPath
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogPath"/> class.
        /// </summary>
        public CatalogPath()
            : this(Array.Empty<LocalizedIdentifier>())
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="CatalogPath"/> class.
        /// </summary>
        /// <param name="elements">The elements of the catalog path.</param>
        public CatalogPath(params LocalizedIdentifier[] elements)
        {
            Elements = elements;
        }

        /// <summary>
        /// Returns an empty catalog path.
        /// </summary>
        public static CatalogPath Empty { get; } = new CatalogPath();

        /// <summary>
        /// Parses the specified string into a catalog path.
        /// </summary>
        /// <param name="catalogPath">The string representation of a catalog path, e.g. "Prog1/Prog2"</param>
        /// <returns>.NET type representation of a catalog path.</returns>
        public static CatalogPath Parse(string catalogPath)
        {
            if (!string.IsNullOrWhiteSpace(catalogPath))
            {
                // Empty segments are kept, so "a//b" gives three elements, one of them empty.
                return new CatalogPath(catalogPath.Split('/').Select(i => new LocalizedIdentifier(i)).ToArray());
            }

            // Null or whitespace input yields null, not Empty.
            return null;
        }

        /// <summary>
        /// Parse the specified escaped string into a catalog path.
        /// </summary>
        /// <param name="escapedCatalogPath">The Uri escaped string representation of a catalog path, e.g. "Prog1/Prog2"</param>
        /// <returns>.NET type representation of catalog path.</returns>
        public static CatalogPath ParseEscaped(string escapedCatalogPath)
        {
            if (!string.IsNullOrWhiteSpace(escapedCatalogPath))
            {
                // Splitting happens before unescaping, so an escaped "%2F" stays inside its
                // element instead of splitting the path.
                return new CatalogPath(escapedCatalogPath.Split('/').Select(i => new LocalizedIdentifier(Uri.UnescapeDataString(i))).ToArray());
            }

            return null;
        }

        /// <summary>
        /// Gets the elements of this catalog path.
        /// </summary>
        public LocalizedIdentifier[] Elements { get; }

        /// <summary>
        /// Returns a string representation of this catalog path.
        /// </summary>
        /// <returns>Catalog path as string, e.g.: "Prog1/Prog2"</returns>
        public override string ToString()
        {
            return ToString(ls => ls.Id);
        }

        /// <summary>
        /// Returns a string representation of this catalog path using the
        /// result of the <paramref name="selector"/> function.
        /// </summary>
        /// <param name="selector">Function to select the primary identification.</param>
        /// <returns>Catalog path as string, e.g.: "Prog1/Prog2"</returns>
        public string ToString(Func<LocalizedIdentifier, string> selector)
        {
            if (selector == null)
            {
                selector = s => s.Id;
            }

            return string.Join("/", Elements.Select(selector));
        }

        /// <summary>
        /// Returns a string representation of this catalog path using the
        /// result of the <paramref name="selector"/> function.
        /// The resulting string is Uri escaped so that Uri-presented catalog path could be also created from generated string.
        /// </summary>
        /// <param name="selector">Function to select the primary identification.</param>
        /// <returns>Uri escaped catalog path as string, e.g.: "Prog1/Prog2"</returns>
        public string ToEscapedString(Func<LocalizedIdentifier, string> selector = null)
        {
            if (selector == null)
            {
                selector = s => s.Id;
            }

            // Each element is escaped separately so a "/" inside an element survives ParseEscaped.
            return string.Join("/", Elements.Select(ls => Uri.EscapeDataString(selector(ls))));
        }

        /// <summary>
        /// Returns a string representation of only the last <paramref name="count"/> elements of this catalog path.
        /// </summary>
        /// <param name="lastElements">The number of the last elements to select.</param>
        /// <param name="count">The number of elements to use, where the elements from the last getting greedily selected first.</param>
        /// <param name="selector">Function to select the primary identification.</param>
        /// <returns>Catalog path as string, e.g.: "Prog2"</returns>
        public string ToString(int lastElements, int count = 0, Func<LocalizedIdentifier, string> selector = null)
        {
            // Asking for as many elements as the path has, or more, returns the full path.
            if (lastElements >= Elements.Length)
            {
                return ToString(selector);
            }

            // A count of zero or less, or larger than lastElements, means all of the last elements
            // are used.
            if (count <= 0 || count > lastElements)
            {
                count = lastElements;
            }

            if (selector == null)
            {
                selector = s => s.Id;
            }

            var array = new string[count];

            // For example, with elements A/B/C/D, lastElements 3 and count 2, copying starts at
            // index 1 and gives "B/C". A negative lastElements makes the copy throw.
            Array.Copy(Elements.Select(selector).ToArray(), Elements.Length - lastElements, array, 0, count);

            return string.Join("/", array);
        }

        /// <summary>
        /// Determines whether two catalog path instances are equal.
        /// </summary>
        /// <param name="obj">A catalog path instance to compare with the current instance.</param>
        /// <returns>true if both instances represent the same value, otherwise false.</returns>
        public override bool Equals(object obj)
        {
            var catalogPath = obj as CatalogPath;

            if (catalogPath == null || catalogPath.Elements.Length != Elements.Length)
            {
                return false;
            }

            // Elements are compared by Id only; localized texts are ignored.
            return !catalogPath.Elements.Where((t, i) => t.Id != Elements[i].Id).Any();
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // The XOR hash is independent of order, so A/B and B/A collide, although Equals still
            // tells them apart.
            return Elements.Aggregate(Elements.Length.GetHashCode(), (current, element) => current ^ element.Id.GetHashCode());
        }

        /// <summary>
        /// Gets the last (most relevant) element of the catalog path.
        /// </summary>
        [JsonIgnore]
        public LocalizedIdentifier LastElement
            => Elements.Length >= 1 ? Elements[Elements.Length - 1] : LocalizedIdentifier.Empty;

        /// <summary>
        /// Gets the second to last element of the catalog path.
        /// </summary>
        [JsonIgnore]
        public LocalizedIdentifier PreviousElement
            => Elements.Length >= 2 ? Elements[Elements.Length - 2] : LocalizedIdentifier.Empty;

        /// <summary>
        /// Gets a value indicating whether this instance is an empty catalog path instance.
        /// </summary>
        [JsonIgnore]
        public bool IsEmpty => Elements.Length == 0;

        /// <summary>
        /// Gets a catalog path instance representing the path to the parent folder of this catalog path instance.
        /// </summary>
        [JsonIgnore]
        public CatalogPath PreviousPath
        {
            get
            {
                // Math.Max keeps the parent of an empty path an empty path instead of failing on a
                // negative length.
                var items = new LocalizedIdentifier[Math.Max(Elements.Length - 1, 0)];

                Array.Copy(Elements, items, items.Length);

                return new CatalogPath(items);
            }
        }

        /// <summary>
        /// Creates a new catalog path instance by joining the current instance with the specified <paramref name="path"/>.
        /// </summary>
        /// <param name="path">Identifier to append.</param>
        /// <returns>A new catalog path with added identifier.</returns>
        public CatalogPath Append(LocalizedIdentifier path)
        {
            LocalizedIdentifier[] newCatalog = new LocalizedIdentifier[Elements.Length + 1];

            Elements.CopyTo(newCatalog, 0);
            newCatalog[Elements.Length] = path;

            return new CatalogPath(newCatalog);
        }

        /// <summary>
        /// Compares two catalog path instances for equality.
        /// </summary>
        /// <param name="obj1">First instance.</param>
        /// <param name="obj2">Second instance.</param>
        /// <returns>true if both instances are equal, otherwise false.</returns>
        public static bool operator ==(CatalogPath obj1, CatalogPath obj2)
        {
            // The static object.Equals handles null on either side before calling the override.
            return Equals(obj1, obj2);
        }

        /// <summary>
        /// Compares two catalog path instances for inequality.
        /// </summary>
        /// <param name="obj1">First instance.</param>
        /// <param name="obj2">Second instance.</param>
        /// <returns>true if both instances are not equal, otherwise false.</returns>
        public static bool operator !=(CatalogPath obj1, CatalogPath obj2)
        {
            return !(obj1 == obj2);
        }
    }
}
