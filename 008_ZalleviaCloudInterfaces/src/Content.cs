/*
 * Groups the blob name, URI, SasToken string and numeric id that describe one content item.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System;

    public struct Content
    {
        public string BlobName;
        public Uri Uri;
        public string SasToken;
        public long Id;
    }
}
