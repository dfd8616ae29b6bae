/*
 * Bit flags for application-wide events, so values can combine; GenerateAndBuild is 0x01 | 0x02 =
 * 0x03.
 */
using System;

namespace Zallevia.ApplicationModel.Contract
{
    [Flags]
    public enum CtrApplicationEventAction
    {
        Generate = 0x01,
        Build = 0x02,
        Deploy = 0x04,

        RenderedTemplatesAvailable = 0x08,

        GenerateAndBuild = Generate | Build
    }
}
