/*
 * Error report payload carrying a label and a hash code on top of ModelBase identity.
 */
namespace Zallevia.Cloud.Interfaces
{
    public sealed class PostErrorReportInfo : PostInfoBase
    {
        public string Label { get; set; }

        public string Hashcode { get; set; }
    }
}
