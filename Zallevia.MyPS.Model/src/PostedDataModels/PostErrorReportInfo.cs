// Zallevia.MyPS.Model is not in the checkout: these types are written from their callers (parts 125, 281, 291, 087, 150).
namespace Zallevia.MyPS.Model.PostedDataModels
{
    /// <summary>
    /// An error report announced to the service before its files are uploaded.
    /// </summary>
    public sealed class PostErrorReportInfo : PostInfoBase
    {
        public string Label { get; set; }

        public string Hashcode { get; set; }
    }
}
