namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
	/// <summary>
	/// Represents the Main Page "Position Control" for Y movment.
	/// </summary>
	public class ControllerDataPositionYPage : ControllerDataPositionPage
	{
		/// <summary>
		/// Position control page for axis index 1, with its own transfer method names.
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
				return "UploadPageControllerDataPositionY";
			}
		}

		protected override string DownloadMethod
		{
			get
			{
				return "DownloadPageControllerDataPositionY";
			}
		}
	}
}
