/*
 * Describes a double-axis combination that links an axis, motor, gear, mounting kit and connection
 * shaft, each by an integer identification id and an ident code string.
 */
namespace Zallevia.Commissioning.Modules.Drives.Configuration.Interfaces
{
    public interface IDoubleAxisCombination
    {
        int IdentificationId { get; set; }
        /// <summary>
        /// Unlike the nullable SAP CACOS ids on the axis, gear and motor interfaces, this one is
        /// not nullable.
        /// </summary>
        int SapCacosId { get; set; }
        bool Released { get; set; }
        string IdentCode { get; set; }
        int AxisIdentificationId { get; set; }
        int MotorIdentificationId { get; set; }
        int GearIdentificationId { get; set; }
        int MountingKitIdentificationId { get; set; }
        int ConnectionShaftIdentificationId { get; set; }

        string AxisIdentCode { get; set; }
        string MotorIdentCode { get; set; }
        string GearIdentCode { get; set; }
        string MountingKitIdentCode { get; set; }
        string ConnectionShaftIndentCode { get; set; }
    }
}
