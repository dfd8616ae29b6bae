/*
 * Property-grid editor that picks a file path through a standard file dialog. Attributes on the
 * edited property steer it: SaveFileAttribute switches from an open dialog to a save dialog, and
 * FileDialogFilterAttribute supplies the filter string. EditValue returns the chosen file name on
 * OK and the incoming value otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms.Options
{
    public class UIFilenameEditor : UITypeEditor
    {
        public enum FileDialogType
        {
            LoadFileDialog,
            SaveFileDialog
        }

        [AttributeUsage(AttributeTargets.Property)]
        public class FileDialogFilterAttribute : Attribute
        {
            private readonly string _filter;
            public string Filter { get { return _filter; } }
            public FileDialogFilterAttribute(string filter)
            {
                _filter = filter;
            }
        }

        [AttributeUsage(AttributeTargets.Property)]
        public class SaveFileAttribute : Attribute
        {
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if ((context != null) && (context.Instance != null))
            {
                if (!context.PropertyDescriptor.IsReadOnly)
                {
                    return UITypeEditorEditStyle.Modal;
                }
            }

            return UITypeEditorEditStyle.None;
        }

        [RefreshProperties(RefreshProperties.All)]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if ((context == null) || (provider == null) || context.Instance == null)
            {
                return base.EditValue(provider, value);
            }

            FileDialog dialog;
            // Presence alone decides, since the marker attribute has no members.
            if (context.PropertyDescriptor.Attributes[typeof(SaveFileAttribute)] == null)
            {
                dialog = new OpenFileDialog();
            }
            else
            {
                dialog = new SaveFileDialog();
            }

            // For example, a property shown as "Output file" gives the title "Select Output file".
            dialog.Title = @"Select " + context.PropertyDescriptor.DisplayName;
            // The current value must be a string or null; any other type makes the cast throw.
            dialog.FileName = (string)value;

            FileDialogFilterAttribute filterAttribute = (FileDialogFilterAttribute)context.PropertyDescriptor.Attributes[typeof(FileDialogFilterAttribute)];
            // Without the attribute the dialog keeps its default filter.
            if (filterAttribute != null)
            {
                dialog.Filter = filterAttribute.Filter;
            }

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // On Cancel the value is left as passed in, so the property is unchanged.
                value = dialog.FileName;
            }

            dialog.Dispose();

            return value;
        }
    }
}
