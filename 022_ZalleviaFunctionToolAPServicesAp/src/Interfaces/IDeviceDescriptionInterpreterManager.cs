/*
 * Disposable source of product definitions keyed by device description, filtered by file origin
 * and optionally by culture. The signature also allows a null origin filter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription;
using Zallevia.ProductDefinition.Interfaces;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Interfaces
{
    public interface IDeviceDescriptionInterpreterManager : IDisposable
    {
        IReadOnlyDictionary<Apdd, IProductDefinition> GetProductDefinitions(
            FileSource? originFilter, CultureInfo cultureFilter = null);
    }
}
