// Stand-in for Microsoft.Owin.Hosting's WebApp with the OWIN HttpListener server: Start runs the application's start-up on
// an app builder, listens on the given address with System.Net.HttpListener and hands each request, as an
// HttpRequestMessage, to the Web API message handler the start-up registered (UseWebApi: Web API's own HttpServer), then
// writes its response back. Disposing the returned server stops listening and disposes the handler.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http.Hosting;
using Owin;

namespace Microsoft.Owin.Hosting
{
    public static class WebApp
    {
        public static IDisposable Start(string url, Action<IAppBuilder> startup)
        {
            var builder = new AppBuilder();
            startup(builder);
            if (builder.Handler == null)
            {
                throw new InvalidOperationException("The start-up registered no message handler.");
            }

            var server = new ListenerServer(url, builder.Handler, builder.BufferPolicySelector);
            server.Start();
            return server;
        }

        private sealed class AppBuilder : IAppBuilder
        {
            public HttpMessageHandler Handler { get; private set; }

            public IHostBufferPolicySelector BufferPolicySelector { get; private set; }

            public IAppBuilder Use(object middleware, params object[] args)
            {
                Handler = middleware as HttpMessageHandler
                          ?? throw new NotSupportedException($"This host runs message handlers only, not {middleware?.GetType()}.");
                BufferPolicySelector = args?.OfType<IHostBufferPolicySelector>().FirstOrDefault();
                return this;
            }
        }

        private sealed class ListenerServer : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            private readonly HttpMessageInvoker _invoker;
            private readonly IHostBufferPolicySelector _bufferPolicySelector;
            private readonly CancellationTokenSource _stop = new CancellationTokenSource();

            public ListenerServer(string url, HttpMessageHandler handler, IHostBufferPolicySelector bufferPolicySelector)
            {
                _listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
                _invoker = new HttpMessageInvoker(handler, true);
                _bufferPolicySelector = bufferPolicySelector;
            }

            public void Start()
            {
                _listener.Start();
                Task.Run(AcceptAsync);
            }

            private async Task AcceptAsync()
            {
                while (!_stop.IsCancellationRequested)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await _listener.GetContextAsync().ConfigureAwait(false);
                    }
                    catch (Exception) when (_stop.IsCancellationRequested || !_listener.IsListening)
                    {
                        return;
                    }

                    _ = Task.Run(() => HandleAsync(context));
                }
            }

            private async Task HandleAsync(HttpListenerContext context)
            {
                try
                {
                    using (var request = CreateRequest(context))
                    using (var response = await _invoker.SendAsync(request, _stop.Token).ConfigureAwait(false))
                    {
                        await WriteResponseAsync(context.Response, response).ConfigureAwait(false);
                    }
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    try
                    {
                        context.Response.StatusCode = (int)HttpStatusCode.InternalServerError;
                        context.Response.StatusDescription = e.GetType().Name;
                    }
                    catch (InvalidOperationException)
                    {
                        // The headers went out already.
                    }
                }
                finally
                {
                    try
                    {
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                        // The client went away.
                    }
                }
            }

            private HttpRequestMessage CreateRequest(HttpListenerContext context)
            {
                var listenerRequest = context.Request;
                var request = new HttpRequestMessage(new HttpMethod(listenerRequest.HttpMethod), listenerRequest.Url);

                if (listenerRequest.HasEntityBody)
                {
                    var body = listenerRequest.InputStream;
                    if (_bufferPolicySelector != null && _bufferPolicySelector.UseBufferedInputStream(context))
                    {
                        var buffer = new System.IO.MemoryStream();
                        body.CopyTo(buffer);
                        buffer.Position = 0;
                        body = buffer;
                    }

                    request.Content = new StreamContent(body);
                }

                foreach (var name in listenerRequest.Headers.AllKeys)
                {
                    var values = listenerRequest.Headers.GetValues(name) ?? new string[0];
                    if (!request.Headers.TryAddWithoutValidation(name, values))
                    {
                        request.Content?.Headers.TryAddWithoutValidation(name, values);
                    }
                }

                request.Properties[HttpPropertyKeys.IsLocalKey] = new Lazy<bool>(() => listenerRequest.IsLocal);
                return request;
            }

            private async Task WriteResponseAsync(HttpListenerResponse target, HttpResponseMessage response)
            {
                target.StatusCode = (int)response.StatusCode;
                if (!string.IsNullOrEmpty(response.ReasonPhrase))
                {
                    target.StatusDescription = response.ReasonPhrase;
                }

                var content = response.Content;
                var buffered = content != null && (_bufferPolicySelector?.UseBufferedOutputStream(response) ?? true);
                if (buffered)
                {
                    await content.LoadIntoBufferAsync().ConfigureAwait(false);
                }

                var headers = response.Headers.AsEnumerable();
                if (content != null)
                {
                    headers = headers.Concat(content.Headers);
                }

                foreach (var header in headers)
                {
                    CopyHeader(target, header);
                }

                if (content == null)
                {
                    target.ContentLength64 = 0;
                    return;
                }

                var length = content.Headers.ContentLength;
                if (length.HasValue)
                {
                    target.ContentLength64 = length.Value;
                }
                else
                {
                    target.SendChunked = true;
                }

                await content.CopyToAsync(target.OutputStream).ConfigureAwait(false);
            }

            private static void CopyHeader(HttpListenerResponse target, KeyValuePair<string, IEnumerable<string>> header)
            {
                var value = string.Join(", ", header.Value);
                switch (header.Key.ToLowerInvariant())
                {
                    case "content-length":
                    case "transfer-encoding":
                        // Set from the content below.
                        break;
                    case "content-type":
                        target.ContentType = value;
                        break;
                    case "keep-alive":
                        target.KeepAlive = true;
                        break;
                    default:
                        target.Headers.Add(header.Key, value);
                        break;
                }
            }

            public void Dispose()
            {
                _stop.Cancel();
                _listener.Close();
                _invoker.Dispose();
            }
        }
    }
}
