/*
 * Abstract persistent entity that adds a content buffer plus hash, checksum, filename, version,
 * size and timestamp values to the members it inherits from EntityBase.
 */
using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.MyProjects.Datastore.Entities
{
    public abstract class ContentEntity : EntityBase
    {
        public virtual IBuffer Content { get; set; }

        public virtual string Hash { get; set; }

        public virtual string CheckSum { get; set; }

        public virtual string Filename { get; set; }

        public virtual string Version { get; set; }

        public virtual int Size { get; set; }

        public virtual System.DateTime DateTime { get; set; }
    }
}
