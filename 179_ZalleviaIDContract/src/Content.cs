/*
 * Value returned by IUpdateHandler.GetJobContentAsync: blob name, URI, SAS token, id.
 */
using System;

namespace Zallevia.ID.Contract
{
    public struct Content
    {
        public string BlobName;
        public Uri Uri;
        public string SasToken;
        public long Id;
    }
}
