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
