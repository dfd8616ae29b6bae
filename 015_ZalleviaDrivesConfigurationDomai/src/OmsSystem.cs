/*
 * Plain data holder implementing Contract.IOmsSystem, where every member is a public read-write
 * auto-property, so values are stored exactly as assigned with no validation or derivation.
 */
using System.Linq;

namespace Zallevia.Drives.Configuration.Domain
{
    /// <summary>
    /// Represents an OMS system containing the extra informations from OMS 
    /// </summary>
    public class OmsSystem : Contract.IOmsSystem
    {
        public int IdentificationId { get; set; }
        public string OmsId { get; set; }
        public string Identcode { get; set; }
        public int SapCacosId { get; set; }
        public bool Released { get; set; }
        public int Length { get; set; }
        public string PartNumber { get; set; }
        /// <summary>
        /// These identification ids are nullable, so each may be left unset, unlike the
        /// non-nullable IdentificationId and SapCacosId, which default to zero.
        /// </summary>
        public int? AxisMotorUnitId { get; set; }
        public int? GearIdentificationId { get; set; }
        public int? AxisIdentificationId { get; set; }
        public int? MotorIdentificationId { get; set; }
        public int? ControllerIdentificationId { get; set; }
    }
}
