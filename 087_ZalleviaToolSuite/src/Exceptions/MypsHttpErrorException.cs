/*
 * Wraps an HttpErrorEventArgs as an exception, reusing its Message and Exception and exposing the
 * whole args as ErrorInfo.
 */
using Zallevia.MyPS.HttpClient;
using System;

namespace Zallevia.ToolSuite.Exceptions
{
    public class MypsHttpErrorException : Exception
    {
        public HttpErrorEventArgs ErrorInfo { get; }

        public MypsHttpErrorException(HttpErrorEventArgs args) : base(args.Message, args.Exception)
        {
            ErrorInfo = args;
        }
    }
}
