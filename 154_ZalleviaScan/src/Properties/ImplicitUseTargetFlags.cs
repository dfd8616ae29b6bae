/*
 * Lists bit flags for what an implicit use covers: Default equals Itself (1), and WithMembers is 1
 * | 2, which is 3.
 */
using System;

namespace Zallevia.Scan.Properties
{
    [Flags]
    // ReSharper disable once InconsistentNaming
    public enum ImplicitUseTargetFlags
    {
        Default    = Itself,
        Itself     = 1,
        Members    = 2,
        WithMembers = Itself | Members
    }
}
