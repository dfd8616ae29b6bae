using System.Collections.Generic;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms
{
	/// <summary>
	/// Context menu items' indirection handler to give once again the
	/// chance to implement actions specific to a particular menu item.
	/// </summary>
	public interface IMenuItemHandler
	{
		/// <summary>
		/// Gets the context menu.
		/// </summary>
		/// <param name="scanInformationVar">The scan information var.</param>
		/// <returns></returns>
		MenuItem[] GetContextMenu(ScanInformationVar scanInformationVar);

		/// <summary>
		/// Gets the context menu.
		/// </summary>
		/// <param name="scanInformationVars">The scan information vars.</param>
		/// <returns></returns>
		MenuItem[] GetContextMenu(List<ScanInformationVar> scanInformationVars);
	}
}
