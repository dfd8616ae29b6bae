/*
 * Property-grid editor that picks a directory through a folder browser dialog. It offers a modal
 * edit only for writable properties with an instance, and falls back to the base editor when the
 * context, provider or instance is missing. Three optional attributes on the edited property
 * configure the dialog: a root folder, a description text and a marker that enables the new-folder
 * button. EditValue returns the selected path on OK and the incoming value otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms.Options
{
    public class UIOpenDirectoryEditor : UITypeEditor
    {
        [AttributeUsage(AttributeTargets.Property)]
        public class OpenDirectoryRootFolderAttribute : Attribute
        {
            public Environment.SpecialFolder RootFolder { get; private set; }

            public OpenDirectoryRootFolderAttribute(Environment.SpecialFolder rootFolder)
            {
                RootFolder = rootFolder;
            }
        }

        [AttributeUsage(AttributeTargets.Property)]
        public class OpenDirectoryDescriptionAttribute : Attribute
        {
            public string Description { get; private set; }

            public OpenDirectoryDescriptionAttribute(string description)
            {
                Description = description;
            }
        }

        /// <summary>
        /// Marker with no members; only its presence on the property is checked.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class OpenDirectoryShowNewFolderButtonAttribute : Attribute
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

            // The new-folder button shows only when the marker attribute is present; the current
            // value must be a string or null, because it is cast to seed SelectedPath.
            FolderBrowserDialog dialog = new FolderBrowserDialog
            {
                ShowNewFolderButton = context.PropertyDescriptor.Attributes[typeof(OpenDirectoryShowNewFolderButtonAttribute)] != null,
                SelectedPath = (string)value
            };

            OpenDirectoryRootFolderAttribute rootfolderattr = (OpenDirectoryRootFolderAttribute)context.PropertyDescriptor.Attributes[typeof(OpenDirectoryRootFolderAttribute)];
            // Without the attribute the dialog keeps its default root folder.
            if (rootfolderattr != null)
            {
                dialog.RootFolder = rootfolderattr.RootFolder;
            }

            OpenDirectoryDescriptionAttribute descriptor = (OpenDirectoryDescriptionAttribute)context.PropertyDescriptor.Attributes[typeof(OpenDirectoryDescriptionAttribute)];
            if (descriptor != null)
            {
                dialog.Description = descriptor.Description;
            }

            // Cancel leaves the value as passed in, so the property keeps its path.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                value = dialog.SelectedPath;
            }

            dialog.Dispose();
            return value;
        }
    }
}
