/*
 * A value-like path of string segments joined by "/". Equality and hashing work segment by
 * segment. PreviousPath and Append return new instances instead of changing the array. The
 * constructor keeps the caller's array itself, so later changes to that array change this path.
 */
namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    using System;
    using System.Linq;

    public class CatalogPath
    {
        public CatalogPath(string[] elements)
        {
            this.Elements = elements;            
        }

        public string[] Elements { get; }

        public override string ToString()
        {
            return string.Join("/", this.Elements);
        }

        public string ToEscapedString()
        {
            // Each segment is escaped, so a "/" inside a segment becomes %2F and is not confused
            // with the separator.
            return string.Join("/", this.Elements.Select(Uri.EscapeDataString));
        }

        /// <summary>
        /// Takes count segments starting lastElements from the end. For example, a/b/c/d with (3,
        /// 2) starts at index 1 and gives "b/c". A count of zero or less, or one above
        /// lastElements, means all of the last segments. A lastElements that covers the whole path
        /// returns the full string.
        /// </summary>
        public string ToString(int lastElements, int count = 0)
        {
            if (lastElements >= this.Elements.Length)
            {
                return this.ToString();
            }

            if (count <= 0 || count > lastElements)
            {
                count = lastElements;
            }

            var output = new string[count];
            Array.Copy(this.Elements, this.Elements.Length - lastElements, output, 0, count);

            return string.Join("/", output);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is CatalogPath catPath))
            {
                // A non-CatalogPath argument falls back to object reference equality.
                return base.Equals(obj);
            }

            if (catPath.Elements.Length != this.Elements.Length)
            {
                return false;
            }

            // The comparison is order-sensitive and ordinal, segment by segment.
            return !catPath.Elements.Where((t, i) => t != this.Elements[i]).Any();
        }

        public override int GetHashCode()
        {
            // XOR ignores order, so a/b and b/a share a hash without being equal. Equal paths
            // always hash alike.
            return this.Elements.Aggregate(this.Elements.Length.GetHashCode(), (current, element) => current ^ element.GetHashCode());
        }

        public string LastElement => this.Elements.Length < 1 ? null : this.Elements[this.Elements.Length - 1];

        public string PreviousElement => this.Elements.Length < 2 ? null : this.Elements[this.Elements.Length - 2];

        /// <summary>
        /// Gets the previous path. When the path is root its returns it self
        /// </summary>
        public CatalogPath PreviousPath
        {
            get
            {
                // For example, a/b/c gives a/b. An empty path gives a new empty path rather than
                // null.
                var length = (this.Elements.Length - 1);
                length = length < 0 ? 0 : length;

                var pathArray = new string[length];
                for (var i = 0; i < length; i++)
                {
                    pathArray[i] = this.Elements[i];
                }

                return new CatalogPath(pathArray);
            }
        }

        public CatalogPath Append(string path)
        {
            // For example, a/b with "c" appended gives a new a/b/c, and this instance is
            // unchanged.
            var newPath = new string[this.Elements.Length + 1];            
            this.Elements.CopyTo(newPath, 0);
            newPath[this.Elements.Length] = path;

            return new CatalogPath(newPath);
        }
    }
}
