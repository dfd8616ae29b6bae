using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.Drives.Configuration.Contract
{
	public interface IMountingKitRepository
	{
		Task<List<IDeviceFamily>> GetMountingKitFamiliesAsync();
		List<IDeviceFamily> GetMountingKitFamilies();

		List<IMountingKit> GetAvailableMountingKits();
		Task<List<IMountingKit>> GetAvailableMountingKitsAsync();

		List<IMountingKit> GetMountingKits(string family);
		Task<List<IMountingKit>> GetMountingKitsAsync(string family);

		IMountingKit GetMountingKitById(int identificationId);
		Task<IMountingKit> GetMountingKitByIdAsync(int identificationId);

		List<IMountingKit> GetSuitableMountingKits(IMotor motor, IAxis axis, IGear gear);

		List<IMountingKit> GetSupportedMountingKits(IAxis axis);
		Task<List<IMountingKit>> GetSupportedMountingKitsAsync(IAxis axis);

		List<IMountingKit> GetSupportedMountingKits(string family, IAxis axis);
		Task<List<IMountingKit>> GetSupportedMountingKitsAsync(string family, IAxis axis);

		Task<List<IMountingKit>> GetSuitableMountingKitsAsync(IMotor motor, IAxis axis, IGear gear);

		Task<List<IMountingKit>> GetSupportedMountingKitsAsync(string family, IMotor motor, IAxis axis, IGear gear);

		List<IMountingKit> GetMountingKitByPartNumber(string partNumber);

		IMountingKit GetMountingKitByIdentcode(string identcode);

		Task<List<IMountingKit>> GetMountingKitByPartNumberAsync(string partNumber);

		Task<IMountingKit> GetMountingKitByIdentcodeAsync(string identcode);

		List<IMountingKit> GetSupportedConnectingShafts(IAxis axis);

		bool IsMountingKitCompatibleToAxisMotorGear(IMotor motor, IAxis axis, IGear gear, IMountingKit mountingKit, AxisSetup axisSetup);

		byte[] GetMountingKitImage(int id);
		byte[] GetMountingKitImageByImageId(int mountingKitImageId);
	}
}
