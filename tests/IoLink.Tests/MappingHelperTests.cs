using System.Collections.Generic;
using System.Globalization;
using Xunit;
using Zallevia.Cloud.Interfaces;
using Zallevia.FunctionTool.IOLinkServices;
using Zallevia.FunctionTool.IOLinkServices.Helpers;

namespace IoLink.Tests
{
    public class MappingHelperTests
    {
        [Fact]
        public void AProductWithoutDescriptionIsStillListedInTheDetails()
        {
            var target = new IOLinkDeviceDescription();

            new DeviceDescription { DeviceDescriptionFileNameWithoutExtension = "PressureSwitch", Revision = "1.1" }
                .RefreshDetails(target, new List<ProductVariantDto> { new ProductVariantDto { ProductName = "PS-1" } }, CultureInfo.InvariantCulture);

            Assert.Contains("PS-1", target.Details.ToString());
        }
    }
}
