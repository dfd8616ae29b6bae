namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.MainPages.AxisY
{
	/// <summary>
	/// Represents the Main Page "Configuration" for Y movment.
	/// </summary>
	public class ConfigurationYPage : ConfigurationPage
	{
		/// <summary>
		/// Configuration page for axis index 1, with its own upload and download method names.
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
				return "UploadPageConfigurationY";
			}
		}

		protected override string DownloadMethod
		{
			get
			{
				return "DownloadPageConfigurationY";
			}
		}
	}
}
