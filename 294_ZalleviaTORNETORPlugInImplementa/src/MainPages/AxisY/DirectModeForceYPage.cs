namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
	/// <summary>
	/// Represents the Main Page "Force Mode" for Y movment.
	/// </summary>
	public class DirectModeForceYPage : DirectModeForcePage
	{
		/// <summary>
		/// Force mode page for axis index 1, with its own transfer method names.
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
				return "UploadPageDirectModeForceY";
			}
		}

		protected override string DownloadMethod
		{
			get
			{
				return "DownloadPageDirectModeForceY";
			}
		}
	}
}
