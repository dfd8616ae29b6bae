using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DataAccess
{
	/// <summary>
	/// Encapsulation of dependency management.
	/// </summary>
	class DependencyLoader
	{
		#region DLL Functions
		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		static private extern IntPtr LoadLibrary(string lpFileName);
		#endregion

		/// <summary>
		/// Loads a dependency dll from the plugin directory.
		/// </summary>
		/// <param name="pluginPath">The directory holding the dll</param>
		/// <param name="dll">The file name of the dll</param>
		internal static void LoadDll(string pluginPath, string dll)
		{
			string dllPath = Path.Combine(pluginPath, dll);
			if (LoadLibrary(dllPath) == IntPtr.Zero)
			{
				throw new FileLoadException("Could not open required dependency: " + dllPath);
			}		
		}
	}
}
