/*
 * Immutable description of one variant. It holds an identification, a name, a description, and
 * lists of channel group ids, parameter group ids, profiles and external device descriptions. The
 * constructor keeps each argument reference exactly as it is passed in. It does no copying and no
 * null checks, so any change a caller makes to a list it passed in shows through these properties.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic;

internal class Variant
{
    /// <summary>
    /// The parameters run in alphabetical order, which is not the order of the properties.
    /// Positional calls must follow this list. Swapping the two uint lists would compile silently.
    /// </summary>
    public Variant(IReadOnlyList<uint> channelGroupIds, string description, IReadOnlyList<string> externalDeviceDescriptionList, string name, IReadOnlyList<uint> parameterGroupIds, IReadOnlyList<int> profiles, VariantIdentification variantIdentification)
    {
        this.VariantIdentification = variantIdentification;
        this.Name = name;
        this.Description = description;
        this.ChannelGroupIds = channelGroupIds;
        this.ParameterGroupIds = parameterGroupIds;
        this.Profiles = profiles;
        this.ExternalDeviceDescriptionList = externalDeviceDescriptionList;
    }

    public VariantIdentification VariantIdentification { get; }

    public string Name { get; }

    public string Description { get; }

    public IReadOnlyList<uint> ChannelGroupIds { get; }

    public IReadOnlyList<uint> ParameterGroupIds { get; }

    public IReadOnlyList<int> Profiles { get; }

    public IReadOnlyList<string> ExternalDeviceDescriptionList { get; }
}
