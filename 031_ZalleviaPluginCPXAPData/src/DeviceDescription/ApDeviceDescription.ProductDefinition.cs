// The half of ApDeviceDescription that builds the product definition from the raw APDD data
// (the constructor calls InitializeProductDefinition).
using System;
using System.Globalization;
using System.Linq;

using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Factories;

namespace Zallevia.Plugin.CPX_AP.Data.DeviceDescription;

public partial class ApDeviceDescription
{
    private static readonly APDDProductDefinitionFactory ProductDefinitionFactory = new APDDProductDefinitionFactory(null, null);

    /// <summary>
    /// Parses <see cref="RawData"/> and sets the product definition with the order code, part number, file version,
    /// module codes and culture read from it. Data that does not parse leaves <see cref="ProductDefinition"/> null.
    /// </summary>
    private void InitializeProductDefinition()
    {
        try
        {
            var productDefinition = ProductDefinitionFactory.Create(new DataContainerBuffer(this.FileName, this.RawData));
            var variantDefinition = productDefinition.GetDefaultVariantDefinition();
            this.DefaultOrderCode = variantDefinition?.GetOrderCode();
            this.PartNumber = variantDefinition?.GetPartNumber() ?? 0;
            this.Version = productDefinition.GetDeviceDescriptionFileVersion().ToString(CultureInfo.InvariantCulture);
            this.SupportedModuleCodes = productDefinition.GetSupportedModuleCodes().ToList();
            this.Culture = productDefinition.GetMetaInfoCultureOrDefault();
            this.ProductDefinition = productDefinition;
        }
        catch (Exception e)
        {
            Logger.Error($"Device description {this.FileName} could not be read.", e);
        }
    }
}
