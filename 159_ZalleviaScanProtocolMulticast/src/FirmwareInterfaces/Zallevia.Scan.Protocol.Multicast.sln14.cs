namespace Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces
{
	/// <summary>
	/// An Interface to encapsulate a flash-block copyargument.
	/// </summary>
	public interface IFlashBlockCopyArgument
	{
		/// <summary>
		/// Start-Address in flash for copy-FROM.
		/// </summary>
		uint StartAddressFrom {get;set;}

		/// <summary>
		/// Length of flash for copy.
		/// </summary>
		uint Length{get;set;}

		/// <summary>
		/// Start-Address in flash for copy-TO.
		/// </summary>
		uint StartAddressTo{get;set;}
	}
}
