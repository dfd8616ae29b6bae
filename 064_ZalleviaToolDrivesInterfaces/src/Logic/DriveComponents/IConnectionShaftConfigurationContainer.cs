/*
 * A mounting kit container with an added, settable length value container; everything else comes
 * from IMountingKitConfigurationContainer.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Drives.Configuration.Contract;

namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents
{
    public interface IConnectionShaftConfigurationContainer : IMountingKitConfigurationContainer
    {
        IConfigValueContainer LengthConfigValueContainer { get; set; }
    }
}
