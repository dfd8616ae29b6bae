namespace Zallevia.MyPS.Model.ResponseModels.WibuLicensing
{
    public class ActivationInformation
    {
        public string Activated { get; set; }

        public string RacFile { get; set; }
    }
}
