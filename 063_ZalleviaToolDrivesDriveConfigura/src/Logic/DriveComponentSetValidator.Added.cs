// Written for this build from its callers (the drive configurator module creates it through the device tool's module, the
// CMMT-AS module (052) derives its validator from it and names the motor and encoder enumeration entries): the check of the
// configured drive chain, which the logic base (066) holds as DriveComponentsValidator with the same entries; this is that
// check under the name the older drive configurator uses.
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
