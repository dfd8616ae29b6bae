// Stand-in for System.Web.Http.Owin's OwinBufferPolicySelector: which request and response bodies an OWIN host buffers.
// Request bodies are streamed; a response body is buffered (so that its length can be sent) unless its length is known
// already or it is a stream that the host copies as it comes.
using System.Net.Http;
using System.Web.Http.Hosting;

namespace System.Web.Http.Owin
{
    public class OwinBufferPolicySelector : IHostBufferPolicySelector
    {
        public virtual bool UseBufferedInputStream(object hostContext)
        {
            return false;
        }

        public virtual bool UseBufferedOutputStream(HttpResponseMessage response)
        {
            var content = response?.Content;
            if (content == null)
            {
                return false;
            }

            if (response.Headers.TransferEncodingChunked == true || content.Headers.ContentLength.HasValue)
            {
                return false;
            }

            return !(content is StreamContent || content is PushStreamContent);
        }
    }
}
