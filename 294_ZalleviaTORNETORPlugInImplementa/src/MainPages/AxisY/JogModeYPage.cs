namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
	/// <summary>
	/// Represents the Main Page "JogMode" for Y movment.
	/// </summary>
	public class JogModeYPage : JogModePage
	{
		/// <summary>
		/// Jog mode page for axis index 1, with its own transfer method names.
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
				return "UploadPageJogModeY";
			}
		}

		protected override string DownloadMethod
		{
			get
			{
				return "DownloadPageJogModeY";
			}
		}
	}
}
