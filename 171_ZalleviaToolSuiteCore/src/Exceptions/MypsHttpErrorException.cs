/*
 * Wraps the HTTP client's error event arguments in an exception, taking the message and inner
 * exception from them and keeping the full arguments in ErrorInfo.
 */
using Zallevia.MyPS.HttpClient;
using System;

namespace Zallevia.ToolSuite.Core.Exceptions
{
    public class MypsHttpErrorException : Exception
    {
        public MypsHttpErrorException(HttpErrorEventArgs args)
            : base(args.Message, args.Exception)
        {
            ErrorInfo = args;
        }

        public HttpErrorEventArgs ErrorInfo { get; }
    }
}
