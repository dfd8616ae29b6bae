// The current handler of the internal parameters file, which is the version 1.1 handler; CsvInternalParametersData and
// the CMMT-AS tool data service (053) create the internal-parameters file handler by this name.
using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
    public class InternalCsvFileHandler : InternalCsvFileHandler1_1
    {
        public InternalCsvFileHandler(IMessenger messenger, Func<IEnumerable<IToolValue>> internalValueListCallback, string pluginType)
            : base(messenger, internalValueListCallback, pluginType)
        {
        }
    }
}
