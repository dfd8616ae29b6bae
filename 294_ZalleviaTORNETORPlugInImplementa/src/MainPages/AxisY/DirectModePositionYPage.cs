namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
	/// <summary>
	/// Represents the Main Page "Position Mode" for Y movment.
	/// </summary>
	public class DirectModePositionYPage : DirectModePositionPage
	{
		/// <summary>
		/// Position mode page for axis index 1, with its own transfer method names.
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
				return "UploadPageDirectModePositionY";
			}
		}

		protected override string DownloadMethod
		{
			get
			{
				return "DownloadPageDirectModePositionY";
			}
		}
	}
}
