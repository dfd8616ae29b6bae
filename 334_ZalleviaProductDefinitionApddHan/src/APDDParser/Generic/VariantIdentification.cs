/*
 * Immutable identification of a variant. It holds a module code and class, an AP node count, an
 * order text, a part number and a configurator code, each with a list of alternatives. The
 * constructor stores every argument unchanged, and list references are shared with the caller.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;

internal class VariantIdentification
{
    /// <summary>
    /// The parameter order differs from the property order, and several parameters share a type:
    /// moduleCode and partNumber are both uint, and moduleClass and numberOfApNodes are both int. A
    /// positional call that swaps either pair compiles and silently stores the wrong values. Named
    /// arguments avoid this.
    /// </summary>
    public VariantIdentification(IReadOnlyList<string> alternativeConfiguratorCodes, IReadOnlyList<uint> alternativePartNumbers, IReadOnlyList<string> alternativeOrderTexts, string configuratorCode, uint partNumber, int moduleClass, uint moduleCode, int numberOfApNodes, string orderText)
    {
        this.ModuleCode = moduleCode;
        this.ModuleClass = moduleClass;
        this.NumberOfApNodes = numberOfApNodes;
        this.OrderText = orderText;
        this.PartNumber = partNumber;
        this.ConfiguratorCode = configuratorCode;
        this.AlternativeOrderTexts = alternativeOrderTexts;
        this.AlternativePartNumbers = alternativePartNumbers;
        this.AlternativeConfiguratorCodes = alternativeConfiguratorCodes;
    }

    public uint ModuleCode { get; }

    public int ModuleClass { get; }

    public int NumberOfApNodes { get; }

    public string OrderText { get; }

    public uint PartNumber { get; }

    public string ConfiguratorCode { get; }

    public IReadOnlyList<string> AlternativeOrderTexts { get; }

    public IReadOnlyList<uint> AlternativePartNumbers { get; }

    public IReadOnlyList<string> AlternativeConfiguratorCodes { get; }
}
