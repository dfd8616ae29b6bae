/*
 * Looks up motors, motor-controller units and motor catalog data. Most queries come as a
 * synchronous method plus a Task-returning twin with the same parameters. GetMotorImage and
 * GetMotorImageByImageId exist only in synchronous form. Motor lookups take an optional load
 * voltage, while the controller-unit and catalog queries do not. Family, size and measuring-unit
 * queries return the same kinds of values that the GetMotors overloads take as filters.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Zallevia.Drives.Configuration.Contract
{
	public interface IMotorRepository
	{
		/// <summary>
		/// IOmsSystemRepository and IRepositoryFactory also declare a member with this name.
		/// </summary>
		string ControllerPattern { get; }

		IMotor GetMotorByAxisId(int axisId, double? loadVoltage);
		Task<IMotor> GetMotorByAxisIdAsync(int axisId, double? loadVoltage);

		IMotor GetMotorById(int id, double? loadVoltage);
		Task<IMotor> GetMotorByIdAsync(int id, double? loadVoltage);

		IMotor GetMotorByIdentcode(string identcode, double? loadVoltage);
		Task<IMotor> GetMotorByIdentcodeAsync(string identcode, double? loadVoltage);

		/// <summary>
		/// Returns a list, so one part number can yield several motors;
		/// GetMotorControllerByPartNumber also returns a list.
		/// </summary>
		List<IMotor> GetMotorByPartNumber(string partNumber, double? loadVoltage);
		Task<List<IMotor>> GetMotorByPartNumberAsync(string partNumber, double? loadVoltage);

		IMotor GetMotorBySapCacosId(int sapCacosId, double? loadVoltage);
		Task<IMotor> GetMotorBySapCacosIdAsync(int sapCacosId, double? loadVoltage);

		IMotorController GetMotorControllerByIdentcode(string identcode);
		Task<IMotorController> GetMotorControllerByIdentcodeAsync(string identcode);

		IMotorController GetMotorControllerByIdentificationId(int identificationId);
		Task<IMotorController> GetMotorControllerByIdentificationIdAsync(int identificationId);

		List<IMotorController> GetMotorControllerByPartNumber(string partNumber);
		Task<List<IMotorController>> GetMotorControllerByPartNumberAsync(string partNumber);

		List<IDeviceFamily> GetMotorFamilies();
		Task<List<IDeviceFamily>> GetMotorFamiliesAsync();

		List<string> GetMotorSizes(string motorFamily);
		Task<List<string>> GetMotorSizesAsync(string motorFamily);

		List<string> GetMotorMeasuringUnits(string motorFamily);
		Task<List<string>> GetMotorMeasuringUnitsAsync(string motorFamily);

		List<IMotor> GetMotors(string motorFamily);
		/// <summary>
		/// hasBrake is bool?, so a call can leave the brake value unset.
		/// </summary>
		List<IMotor> GetMotors(string motorFamily, string size, bool? hasBrake);
		List<IMotor> GetMotors(string motorFamily, string size, bool? hasBrake, string measuringUnitTranslationKey);
		Task<List<IMotor>> GetMotorsAsync(string motorFamily);

		/// <summary>
		/// Returns IEnumerable rather than List, unlike the other collection queries here.
		/// </summary>
		IEnumerable<IIdentcodeCharacteristic> GetMotorIdentcodeCharacteristics(int identificationId);

		Task<IEnumerable<IIdentcodeCharacteristic>> GetMotorIdentcodeCharacteristicsAsync(int identificationId);

		Task<List<IMotor>> GetMotorsAsync(string motorFamily, string size, bool? hasBrake);
		Task<List<IMotor>> GetMotorsAsync(string motorFamily, string size, bool? hasBrake, string measuringUnitTranslationKey);

		bool IsEncoderMandatory(int axisId);
		Task<bool> IsEncoderMandatoryAsync(int axisId);

		bool IsMotorEncoderChangeable(int axisId);
		Task<bool> IsMotorEncoderChangeableAsync(int axisId);

		/// <summary>
		/// The compatibility checks take motor and controller objects, not ids.
		/// </summary>
		bool IsMotorEncoderSupportedByController(IMotor motor, IController controller);
		Task<bool> IsMotorEncoderSupportedByControllerAsync(IMotor motor, IController controller);

		bool IsMotorSupported(IMotor motor);
		Task<bool> IsMotorSupportedAsync(IMotor motor);

		bool IsMotorSupportedByController(IMotor motor, IController controller);
		Task<bool> IsMotorSupportedByControllerAsync(IMotor motor, IController controller);

		/// <summary>
		/// GetMotorImage takes a motor id, while GetMotorImageByImageId takes a value such as
		/// IMotor.MotorImageId.
		/// </summary>
		byte[] GetMotorImage(int id);
		byte[] GetMotorImageByImageId(int motorImageId);
	}
}
