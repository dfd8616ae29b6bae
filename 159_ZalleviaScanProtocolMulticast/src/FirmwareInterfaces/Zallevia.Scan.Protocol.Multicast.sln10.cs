namespace Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces
{
	/// <summary>
	/// Interface declaring methods for Firmwarelist items with user controls.
	/// </summary>
	public interface IFirmwareItemInformation
	{
		/// <summary>
		/// The user control to insert into the info panel while list items are de/selected.
		/// </summary>
		System.Windows.Forms.UserControl UserControl{get;}

		/// <summary>
		/// Clears the panel fileds.
		/// </summary>
		void ClearFields();

		/// <summary>
		/// Fills the panelfields with data from the selected Firmware-listitem.
		/// </summary>
		/// <param name="firmwareItem"></param>
		void SetFirmwareItem(IFirmwareItem firmwareItem);
	}
}
