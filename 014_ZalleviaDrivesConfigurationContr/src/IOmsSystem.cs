/*
 * Links an OmsId to the identification ids of its axis, controller, gear and motor, each of which
 * is nullable. Its own IdentificationId, Length and SapCacosId are required ints.
 */
namespace Zallevia.Drives.Configuration.Contract
{
	public interface IOmsSystem
	{
		int? AxisIdentificationId { get; set; }

		int? AxisMotorUnitId { get; set; }

		int? ControllerIdentificationId { get; set; }

		int? GearIdentificationId { get; set; }

		string Identcode { get; set; }

		int IdentificationId { get; set; }

		int Length { get; set; }

		int? MotorIdentificationId { get; set; }

		string OmsId { get; set; }

		string PartNumber { get; set; }

		bool Released { get; set; }

		int SapCacosId { get; set; }
	}
}
