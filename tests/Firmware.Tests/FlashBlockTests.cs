using Xunit;
using Zallevia.Firmware.Base;

namespace Firmware.Tests
{
    public class FlashBlockTests
    {
        [Fact]
        public void Device_data_is_copied_to_a_higher_address_of_the_block()
        {
            var block = new FlashBlock { Data = new byte[16], UseCurrentDeviceDataForCopy = true };
            block.FlashBlockCopyArguments.Add(new FlashBlockCopyArgument(0, 4, 8));

            Assert.True(block.UpdateArguments(new byte[] { 1, 2, 3, 4 }, false));
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, new[] { block.Data[8], block.Data[9], block.Data[10], block.Data[11] });
        }
    }
}
