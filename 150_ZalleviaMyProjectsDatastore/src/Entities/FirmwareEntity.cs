using System.Collections.Generic;

namespace Zallevia.MyProjects.Datastore.Entities
{

    /// <summary>
    /// Firmware content together with the products it supports.
    /// </summary>
    public class FirmwareEntity : ContentEntity
    {
        public FirmwareEntity()
        {
            SupportedProducts = new HashSet<ProductInfoEntity>();
        }

        public virtual FirmwareReleaseStatusType     FirmwareReleaseStatus { get; set; }
        public virtual ISet<ProductInfoEntity>       SupportedProducts { get; set; }
    }

    public enum FirmwareReleaseStatusType
    {
        Unknown,
        Release,
        Developer, 
        Withdrawn,
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        Deprecated,
        Newest,
        Unreleased,
        LocalDevelopment,
    }
}
