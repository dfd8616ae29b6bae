/*
 * A copy range given by source address, destination address and length.
 */
namespace Zallevia.FirmwareInterfaces
{
    public interface IFlashBlockCopyArgument
	{
		uint StartAddressFrom { get; set; }
		uint Length { get; set; }
		uint StartAddressTo { get; set; }
	}
}
