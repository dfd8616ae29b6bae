/*
 * Configures log4net once, at construction, from an XML file that must exist, and then hands out
 * log adapters named after the requesting type. GetLogger works out the name, from the argument or
 * from the calling method's declaring type, and then asks LogInstances.Manager for the adapter
 * while holding a lock.
 */
namespace Zallevia.Plugin.CPX_AP.Bootstrapper.Logging
{
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Diagnostics;

using log4net.Config;

using Zallevia.Common.Contract.Log;
using log4net;

using ILogManager = Zallevia.Common.Contract.Log.ILogManager;

using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Common;

    /// <summary>
    ///     Logging impl
    /// </summary>
    [Export(typeof(ILogging))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class Logging : DisposableBase, ILogging
    {
        #region Constructors

        /// <summary>
        /// Configures log4net from the given config file.
        /// </summary>
        public Logging(string log4NetConfigFilePath)
        {
            // An empty or whitespace-only path is reported with ArgumentNullException as well, not
            // ArgumentException.
            if (string.IsNullOrWhiteSpace(log4NetConfigFilePath))
            {
                throw new ArgumentNullException(nameof(log4NetConfigFilePath));
            }

            var fileInfo = new FileInfo(log4NetConfigFilePath);
            // The file is checked before it is passed to XmlConfigurator, so a missing file fails
            // here with a FileNotFoundException that carries the path.
            if (!fileInfo.Exists)
            {
                throw new FileNotFoundException("Provided Log4Net config file does not exist.", log4NetConfigFilePath);
            }
            XmlConfigurator.Configure(fileInfo);
        }

        #endregion

        /// <summary>
        ///     Sync object
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        ///     Get a logger impl
        /// </summary>
        /// <param name="declaringTypeName">declaring type name</param>
        /// <returns>logger impl</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ILogAdapter GetLogger(string declaringTypeName = null)
        {
            // Frame 1 of the stack is the caller of GetLogger, and NoInlining keeps GetLogger as a
            // frame of its own so that this holds. For example, a call with no argument from a
            // method of Foo.Bar gives "Foo.Bar". If the method or its type can't be resolved, the
            // name stays null.
            if (declaringTypeName == null)
            {
                declaringTypeName = new StackFrame(1, false).GetMethod()?.DeclaringType?.FullName;
            }
            // This instance is shared, so the lock lets only one thread at a time ask the manager
            // for an adapter.
            lock (_lock)
            {
                return LogInstances.Manager.GetLogger(declaringTypeName);
            }
        }
    }
}
