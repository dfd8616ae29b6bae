// The check of the configured drive chain under the name the older drive configurator uses; the logic base (066) holds
// it as DriveComponentsValidator with the same entries. The drive configurator module creates it through the device
// tool's module; the CMMT-AS module (052) derives its validator from it and names the motor and encoder enumeration entries.
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.LogicBase.DriveComponents;

namespace Zallevia.Tool.Drives.DriveConfiguration.Logic
{
    public abstract class DriveComponentSetValidator : DriveComponentsValidator
    {
        protected DriveComponentSetValidator(IDriveComponentService service) : base(service)
        {
        }
    }
}
