/*
 * Configures a DrivesTool subclass that is exported as a shared ITool plugin, supplying contract
 * DLL file patterns, an application name read from resources, and a flag asking for a model
 * folder.
 */
using System.Collections.Generic;
using System.Composition;
using System.Windows.Threading;
using Zallevia.Plugin.Contract.Annotations;
using Zallevia.Tool.CmmtAs.CommonLib.Properties;
using Zallevia.Tool.Contract;
using Zallevia.Tool.Drives;

namespace Zallevia.Tool.CmmtAs
{
    /// <summary>
    /// Shared makes the composition container reuse one instance for every import instead of
    /// creating a new one each time.
    /// </summary>
    [ExportPlugin(typeof(ITool))]
    [Shared]
    public class CmmtAsTool : DrivesTool
    {
        public CmmtAsTool(Dispatcher dispatcher) : base(dispatcher)
        {
        }

        protected override IEnumerable<string> ContractDllFilters
        {
            get
            {
                // A fresh list is built on each read, so no list instance is kept between calls.
                return new List<string>
                {
                    "Zallevia.Tool.CmmtAs.*.dll"
                    ,"-Zallevia.Tool.CmmtAs.DeviceDescription.dll"
                };
            }
        }

        protected override string ApplicationName
        {
            get { return Resources.applicationName; }
        }

        protected override bool NeedsModelFolder
        {
            get { return true; }
        }
    }
}
