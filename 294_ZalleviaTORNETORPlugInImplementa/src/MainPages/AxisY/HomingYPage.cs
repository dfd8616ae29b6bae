namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
	/// <summary>
	/// Represents the Main Page "Homing" for Y movment.
	/// </summary>
	public class HomingYPage : HomingPage
	{
		/// <summary>
		/// Homing page for axis index 1, with its own transfer method names.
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
				return "UploadPageHomingY"; 
			}
		}

		protected override string DownloadMethod
		{
			get 
			{ 
				return "DownloadPageHomingY"; 
			}
		}
	}
}
