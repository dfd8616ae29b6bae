/*
 * Base for log adapters: subclasses implement the ten plain message methods, and the base supplies
 * the ten factory overloads, which check the level flag, call the factory, and forward the built
 * text to the matching plain method. All flags default to true, so a subclass must override a flag
 * to make the factory overloads skip their work.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Common.Contract.Log
{
    [IgnoreType]
    public abstract class LogAdapterBase : ILogAdapter
    {
        /// <summary>
        /// Virtual so a subclass can disable a level; the abstract plain methods are not gated by
        /// these flags here.
        /// </summary>
        public virtual bool IsDebugEnabled => true;
        public virtual bool IsInfoEnabled => true;
        public virtual bool IsWarnEnabled => true;
        public virtual bool IsErrorEnabled => true;
        public virtual bool IsFatalEnabled => true;

        public abstract void Debug(string message);
        public abstract void Debug(string message, Exception exception);
        public abstract void Info(string message);
        public abstract void Info(string message, Exception exception);
        public abstract void Warn(string message);
        public abstract void Warn(string message, Exception exception);
        public abstract void Error(string message);
        public abstract void Error(string message, Exception exception);
        public abstract void Fatal(string message);
        public abstract void Fatal(string message, Exception exception);

        /// <summary>
        /// E.g. with IsDebugEnabled overridden to false, Debug(() =&gt; BuildDump()) never calls
        /// BuildDump; with it true, a null factory throws NullReferenceException.
        /// </summary>
        public void Debug(Func<string> createMessage)
        {
            if (IsDebugEnabled)
                Debug(createMessage());
        }

        /// <summary>
        /// Non-virtual, like each factory overload here, so subclasses steer them through the flags
        /// and abstract methods.
        /// </summary>
        public void Debug(Func<string> createMessage, Exception exception)
        {
            if (IsDebugEnabled)
                Debug(createMessage(), exception);
        }

        public void Info(Func<string> createMessage)
        {
            if (IsInfoEnabled)
                Info(createMessage());
        }

        public void Info(Func<string> createMessage, Exception exception)
        {
            if (IsInfoEnabled)
                Info(createMessage(), exception);
        }

        public void Warn(Func<string> createMessage)
        {
            if (IsWarnEnabled)
                Warn(createMessage());
        }

        public void Warn(Func<string> createMessage, Exception exception)
        {
            if (IsWarnEnabled)
                Warn(createMessage(), exception);
        }

        public void Error(Func<string> createMessage)
        {
            if (IsErrorEnabled)
                Error(createMessage());
        }

        public void Error(Func<string> createMessage, Exception exception)
        {
            if (IsErrorEnabled)
                Error(createMessage(), exception);
        }

        public void Fatal(Func<string> createMessage)
        {
            if (IsFatalEnabled)
                Fatal(createMessage());
        }

        public void Fatal(Func<string> createMessage, Exception exception)
        {
            if (IsFatalEnabled)
                Fatal(createMessage(), exception);
        }
    }
}
