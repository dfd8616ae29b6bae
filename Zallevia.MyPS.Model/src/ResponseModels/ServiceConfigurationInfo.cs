namespace Zallevia.MyPS.Model.ResponseModels
{
    /// <summary>
    /// Service configuration handed to IConfigurator.SetConfig.
    /// </summary>
    public sealed class ServiceConfigurationInfo : ResponseInfoBase
    {
    }
}
