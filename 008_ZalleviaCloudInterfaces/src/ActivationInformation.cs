/*
 * Two string properties carrying activation data, referenced by License and PostLicense.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.Cloud.Interfaces
{
    public class ActivationInformation
    {
        public string Activated { get; set; }

        public string RacFile { get; set; }

    }
}
