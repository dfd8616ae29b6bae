namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
	/// <summary>
	/// Represents the Main Page "Drive Records" for Y movment.
	/// </summary>
	public class DriveRecordsYPage : DriveRecordsPage
	{
		/// <summary>
		/// Drive records page for axis index 1, with its own transfer method names.
		/// </summary>
		protected override int AxisIndex
		{
			get 
			{ 
				return 1; 
			}
		}

		protected override string UploadMethod
		{
			get
			{
				return "UploadPageDriveRecordsY";
			}
		}

		protected override string DownloadMethod
		{
			get 
			{ 
				return "DownloadPageDriveRecordsY"; 
			}
		}
	}
}
