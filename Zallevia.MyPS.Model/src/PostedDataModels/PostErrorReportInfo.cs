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
