/*
 * Tab page that carries, fixed at construction, the optimization units and the upload and download
 * command names for one controller tab.
 */
using Crownwood.DotNetMagic.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
	internal class OptimizeTabPage : TabPage
	{
		public OptimizeTabPage(
			string header,
			OptimizationUnit[] units,
			string uploadCommand,
			string downloadCommand )
		{
			this.header = header;
			this.uploadCommand = uploadCommand;
			this.downloadCommand = downloadCommand;
			this.units = units;
		}

		/// <summary>
		/// Returns the stored array itself, so a change to its elements is seen by every reader.
		/// </summary>
		public OptimizationUnit[] Units
		{ get { return units; } }

		public string UploadCommand
		{ get { return uploadCommand; } }

		public string DownloadCommand
		{ get { return downloadCommand; } }

		private string header = null;
		private string uploadCommand = null;
		private string downloadCommand = null;
		private OptimizationUnit[] units = null;
	}
}
