/*
 * Serializable error description, so it is copied by value across a remoting boundary; its setters
 * are internal, so only this assembly fills it.
 */
namespace Zallevia.Plugin.Hosting
{
    using System;
    using Zallevia.Plugin.Hosting.Portable;

    [Serializable]
    public class ErrorReport : IErrorReport
    {
        #region Properties (4) 

        public string Message { get; internal set; }

        public string ExceptionType { get; internal set; }

        public Exception Exception { get; internal set; }

        public string StackTrace { get; internal set; }

        #endregion Properties 

        
    }
}
