using System.Collections.Generic;

namespace Zallevia.MyPS.Model.ResponseModels.WibuLicensing
{
    /// <summary>
    /// A Wibu ticket bought under a product key, with its licences.
    /// </summary>
    public class Ticket
    {
        public string Id { get; set; }

        public string ProductKey { get; set; }

        public string ErrorText { get; set; }

        public List<License> Licenses { get; set; }
    }
}
