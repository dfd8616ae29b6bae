using Zallevia.MyPS.Model.ResponseModels.WibuLicensing;

namespace Zallevia.MyPS.Model.PostedDataModels
{
    /// <summary>
    /// Activation request of one licence of a ticket for a CodeMeter container.
    /// </summary>
    public class PostLicense
    {
        public string Id { get; set; }

        public string ContainerSerialNumber { get; set; }

        public ActivationInformation ActivationInformation { get; set; }
    }
}
