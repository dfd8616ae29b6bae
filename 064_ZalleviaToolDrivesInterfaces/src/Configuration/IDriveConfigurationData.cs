/*
 * Generic form of the drive configuration data that adds a read-only factory object of type T.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Configuration
{
    public interface IDriveConfigurationData<T> : IDriveConfigurationData
    {
		#region Public Properties

		T CmmtAsDriveConfigurationFactory { get; }

		#endregion Public Properties
    }
}
