/*
 * Document type with name, description and language, keyed by ModelBase's Guid Id. ToString prints
 * all four on one line, and a null Language appears as empty text.
 */
using System.Globalization;

namespace Zallevia.Cloud.Interfaces
{
    public sealed class DocumentTypeInfo : ModelBase
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public CultureInfo Language { get; set; }

        public override string ToString()
        {
            return string.Format("Id:{0}, Name:{1}, Description:{2}, Language:{3}",
                Id,
                Name,
                Description,
                Language);
        }
    }

}
