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
        // Written for this build: values the suite core (171) uses.
        Deprecated,
        Newest,
        Unreleased,
        LocalDevelopment,
    }
}
