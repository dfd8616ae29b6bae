/*
 * Holds the startup parameter size as product meta information and shows it under a fixed display
 * name, with the value rendered by int.ToString in the current culture.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductMetaInfos
{
    using Interfaces.ProductMetaInfos;

    public class ProductMetaInfoStartupParameterSize : IProductMetaInfo, IDisplayInformation
    {
        public int StartupParameterSize { get; }

        public ProductMetaInfoStartupParameterSize(int startupParameterSize)
        {
            StartupParameterSize = startupParameterSize;
        }

        //IDisplayInformation
        public string Name => "Startup Parameter Size";

        public string ValueText => StartupParameterSize.ToString();
    }
}
