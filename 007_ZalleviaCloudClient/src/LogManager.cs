/*
 * Creates a new named Log on each call; the Type overload uses its full name.
 */
using System;
using Zallevia.ToolSuite.SDK.Logging;

namespace Zallevia.Cloud.Client
{
    internal class LogManager
    {
        public static ILog GetLogger(string name) => new Log(name);
        public static ILog GetLogger(Type type) => new Log(type.FullName);
    }
}
