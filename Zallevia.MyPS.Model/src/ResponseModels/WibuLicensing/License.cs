namespace Zallevia.MyPS.Model.ResponseModels.WibuLicensing
{
    /// <summary>
    /// One licence of a Wibu ticket.
    /// </summary>
    public class License
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string ProductKey { get; set; }

        public string ContainerSerialNumber { get; set; }

        public string ErrorText { get; set; }

        public ActivationInformation ActivationInformation { get; set; }
    }
}
