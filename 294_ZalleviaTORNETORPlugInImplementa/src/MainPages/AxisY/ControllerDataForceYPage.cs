namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
	/// <summary>
	/// Represents the Main Page "Force Control" for Y movment.
	/// </summary>
	public class ControllerDataForceYPage : ControllerDataForcePage
	{
		/// <summary>
		/// Force control page for axis index 1, with its own transfer method names.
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
				return "UploadPageControllerDataForceY";
			}
		}

		protected override string DownloadMethod
		{
			get
			{
				return "DownloadPageControllerDataForceY";
			}
		}
	}
}
