// Zallevia.MyPS.Model is not in the checkout: these types are written from their callers (parts 125, 281, 291, 087, 150).
using System.Globalization;

namespace Zallevia.MyPS.Model.ResponseModels
{
    public sealed class DocumentTypeInfo : ResponseInfoBase
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public CultureInfo Language { get; set; }
    }
}
