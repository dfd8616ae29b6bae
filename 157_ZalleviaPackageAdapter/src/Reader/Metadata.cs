using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Package.Adapter.Reader
{
    /// <summary>
    /// A metadata node of a package: a single value, a list or a keyed group.
    /// </summary>
    public interface IMetadata
    {
        /// <summary>
        /// The node as text: the value itself for a single value, the joined children otherwise.
        /// </summary>
        string GetMetadata();
    }

    public class SingleMetadata : IMetadata
    {
        public SingleMetadata(string metadata)
        {
            Metadata = metadata;
        }

        public string Metadata { get; set; }

        public string GetMetadata()
        {
            return Metadata;
        }

        public override string ToString()
        {
            return Metadata;
        }
    }

    public class ListMetadata : IMetadata
    {
        public ListMetadata()
        {
        }

        public ListMetadata(string description)
        {
            Description = description;
        }

        public string Description { get; set; }

        public List<IMetadata> Entries { get; } = new List<IMetadata>();

        public string GetMetadata()
        {
            return string.Join(", ", Entries.Select(e => e?.GetMetadata()));
        }
    }

    public class CompositeMetadata : IMetadata
    {
        public Dictionary<string, IMetadata> Entries { get; set; } = new Dictionary<string, IMetadata>();

        public string GetMetadata()
        {
            return string.Join("; ", Entries.Select(e => e.Key + "=" + e.Value?.GetMetadata()));
        }
    }
}
