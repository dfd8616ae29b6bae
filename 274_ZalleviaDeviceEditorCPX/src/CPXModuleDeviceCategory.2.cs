using System;
using _3S.CoDeSys.DeviceObject;
using System.Drawing;
using _3S.CoDeSys.Core.Components;
using System.IO;
using System.Reflection;

namespace Zallevia.DeviceEditorCPX
{
    /// <summary>
    /// DeviceCatagory Class: Defines/Provides 
    /// Name, Category, Icons, Descriptions
    /// </summary>
    [TypeGuid("{841E6A48-566F-4F74-B1B4-F34F46AB759A}")]
	internal class CPXModuleDeviceCategory : _3S.CoDeSys.DeviceObject.IDeviceCategory
	{
		#region IDeviceCategory Members

		/// <summary>
		/// Returns the category in which the device appears in the device tree.
		/// </summary>
        public int Category
        {
            // Fixed category number; changing it breaks the link to any device description that
            // names this category.
            get { return 33202; }
        }

        public Guid ParentDeviceCategory
        {
            // Guid.Empty gives this category no parent category.
            get { return Guid.Empty; }
        }

		/// <summary>
		/// Returns the device name to be displayed in the device tree.
		/// </summary>
        string IDeviceCategory.Name
        {
            get { return "CPX Modules"; }
        }

		/// <summary>
		/// Returns a description of the device. 
		/// This description is displayed within the general page of 
		/// the repository management.
		/// </summary>
        public string Description
        {
            get { return "CPX IO Modules"; }
        }

		/// <summary>
		/// Returns an icon with size 32x32.
		/// </summary>
        public Icon LargeIcon
		{
			// Only the tail of the name is passed; GetIconFromResource adds the assembly namespace
			// prefix.
			get { return GetIconFromResource("Resources.Zallevia.CPXModules_large.ico"); }
		}

		/// <summary>
		/// Returns an icon with size 16x16.
		/// </summary>
        public Icon SmallIcon
		{
			get { return GetIconFromResource("Resources.Zallevia.CPXModules_small.ico"); }
		}

		#endregion

        public static Icon GetIconFromResource(string name)
        {
            // The manifest name is namespace plus the dotted resource path, so renaming the
            // namespace or moving the file changes the lookup key.
            Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.DeviceEditorCPX." + name);
            // A missing resource yields a null icon instead of an exception.
            if (stream == null)
                return null;
            return new Icon(stream);
        }

	}
}
