using System;

namespace Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces
{
	/// <summary>
	/// A list of firmware items.
	/// </summary>
	public interface IFirmwareList : IDisposable
	{
		/// <summary>
		/// Gets a list item at the index
		/// </summary>
		object this[int index]{get;set;}

		/// <summary>
		/// Gets the number of items in the list.
		/// </summary>
		int Count{get;}

		/// <summary>
		/// Adds an IFirmwareItem to the list
		/// </summary>
		/// <param name="firmwareItem"></param>
		/// <returns></returns>
		int Add(IFirmwareItem firmwareItem);
	}
}
