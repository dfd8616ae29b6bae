/*
 * Lets a PropertyGrid user pick a file path for a string property through a modal file dialog.
 * GetEditStyle offers the button only for writable properties on a real object, and EditValue
 * reads two optional attributes from the property: SaveFileAttribute chooses a save dialog over an
 * open one, and FileDialogFilterAttribute supplies the dialog filter. EditValue returns the chosen
 * path, or the previous value when the dialog is cancelled.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms.Options
{
	/// <summary>
	/// This UIEditor type allows to select a filename for central usage.
	/// </summary>
	public class UIFilenameEditor : UITypeEditor
	{

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // With no context or instance, or with a read-only descriptor, None is returned and
            // the grid shows no button for the property.
            if (context != null && context.Instance != null)
                if (context.PropertyDescriptor.IsReadOnly == false)
                    return UITypeEditorEditStyle.Modal;
            return UITypeEditorEditStyle.None;
        }

        /// <summary>
        /// Opens an open or save file dialog, using the filter given by the property's attribute.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [RefreshProperties(RefreshProperties.All)]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a context, a provider or a target object, the base editor is used instead,
            // and it returns the value unchanged.
            if ((context == null) || (provider == null) || (context.Instance == null))
                return base.EditValue(provider, value);

            FileDialog fd;
            // Only the presence of SaveFileAttribute matters here. Both dialog types share the
            // FileDialog base, so the setup below applies to either.
            if (context.PropertyDescriptor.Attributes[typeof(SaveFileAttribute)] == null)
                fd = new OpenFileDialog();
            else
                fd = new SaveFileDialog();
            fd.Title = "Select " + context.PropertyDescriptor.DisplayName;
            // The dialog opens preselected on the current path.
            fd.FileName = ((string)value);
            FileDialogFilterAttribute filterAttr = (FileDialogFilterAttribute)context.PropertyDescriptor.Attributes[typeof(FileDialogFilterAttribute)];
            // Without the attribute, the dialog keeps its default filter.
            if (filterAttr != null)
                fd.Filter = filterAttr.Filter;
            // On Cancel, value still holds the old path, so the property is left as it was.
            if (fd.ShowDialog() == DialogResult.OK)
                value = fd.FileName;
            fd.Dispose();
            return (string)value;
		}

        [AttributeUsage(AttributeTargets.Property)]
        public class FileDialogFilterAttribute : Attribute
        {
            private readonly string _filter;
            public string Filter { get { return _filter; } }

            /// <summary>
            /// The string goes straight into FileDialog.Filter, so it must use description|pattern
            /// pairs, for example "Text files|*.txt|All files|*.*".
            /// </summary>
            public FileDialogFilterAttribute(string filter)
            {
                _filter = filter;
            }
        }

        [AttributeUsage(AttributeTargets.Property)]
        public class SaveFileAttribute : Attribute
        {
            public SaveFileAttribute() { }
        }

		public enum FileDialogType
		{
			LoadFileDialog = 0,
			SaveFileDialog = 1
		}
	}
}
