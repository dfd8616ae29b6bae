/*
 * Holds the full set of variants for a device, together with a default module code, a device image
 * string, the device identification and a parameter reference named as the variant switch. Every
 * argument is stored by reference, with no validation.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;

internal class Variants
{
    /// <summary>
    /// The constructor does not check whether defaultModuleCode matches any ModuleCode in
    /// variantList.
    /// </summary>
    public Variants(uint defaultModuleCode, DeviceIdentification deviceIdentification, string deviceImage, ParameterReference parameterIdVariantSwitch, IReadOnlyList<Variant> variantList)
    {
        this.DefaultModuleCode = defaultModuleCode;
        this.DeviceImage = deviceImage;
        this.ParameterIdVariantSwitch = parameterIdVariantSwitch;
        this.DeviceIdentification = deviceIdentification;
        this.VariantList = variantList;
    }

    public uint DefaultModuleCode { get; }

    public string DeviceImage { get; }

    public ParameterReference ParameterIdVariantSwitch { get; }

    public DeviceIdentification DeviceIdentification { get; }

    public IReadOnlyList<Variant> VariantList { get; }
}
