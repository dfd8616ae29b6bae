/*
 * Describes a mounting kit and the clutch it carries; parallel mounting is read from that clutch,
 * not stored here.
 */
using Zallevia.Drives.Configuration.Contract;

namespace Zallevia.Drives.Configuration.Domain
{
    public class MountingKit : IMountingKit
    {
        public string TypeCode { get; set; }
        public bool IsIntegrated { get; set; }
        public string IdentCode { get { return TypeCode; } }
        public string PartNumber { get; set; }
        public int IdentificationId { get { return Id; } }
        public int? SapCacosId { get; set; }
        public int Id { get; set; }
        public string Family { get; set; }
        public virtual IClutch Clutch { get; set; }
        /// <summary>
        /// Reads through Clutch, so Clutch must be set first; with a null Clutch this getter throws
        /// NullReferenceException.
        /// </summary>
        public bool IsParallelMounted { get { return Clutch.ParallelMount; } }
        public int? SalesStatus { get; set; }
        public bool Released { get; set; }
        public int? CacosId { get; set; }
        public int? MountingKitImageId { get; set; }
    
        public IMountingKit Clone()
        {
            // Shallow copy: the clone refers to the same IClutch instance, so changes to that
            // clutch show through both kits.
            return (IMountingKit)MemberwiseClone();
        }
}
}
