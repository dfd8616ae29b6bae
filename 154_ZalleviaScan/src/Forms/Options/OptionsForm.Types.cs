/*
 * Adds two WinForms customizations for the options UI. The first is a property-grid type editor
 * that opens a FolderBrowserDialog to pick a directory path. The second is a
 * ProfessionalColorTable subclass that returns fixed RGB colors for menus and tool strips. The
 * editor reads three attributes from the edited property's descriptor each time editing starts, so
 * they take effect only when placed on that same property. The color table takes effect only when
 * passed to a renderer such as ToolStripProfessionalRenderer. Any color it does not override falls
 * back to the base table.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using Zallevia.Scan.Net;
using Zallevia.Scan.Protocol.NFSNetscan;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.Scan.Forms.Options
{
    #region Custom UITypeEditor

    /// <summary>
    /// Hooked to a property through an EditorAttribute. The grid first calls GetEditStyle to decide
    /// whether to show the ellipsis button, then calls EditValue when that button is pressed. The
    /// property must hold a string path because EditValue casts the current value to string.
    /// </summary>
    public class UIOpenDirectoryEditor : UITypeEditor
    {
        /// <summary>
        /// Sets the top of the dialog's folder tree to a special folder. Without it the dialog
        /// keeps its own default root.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class OpenDirectoryRootFolderAttribute : Attribute
        {
            /// <summary>
            /// The private setter fixes the value when the attribute is constructed, so reflection
            /// readers always see the constructor argument.
            /// </summary>
            public Environment.SpecialFolder RootFolder { get; private set; }

            public OpenDirectoryRootFolderAttribute(Environment.SpecialFolder rootFolder)
            {
                this.RootFolder = rootFolder;
            }
        }

        /// <summary>
        /// Supplies the text the dialog shows above its folder tree. When it is absent, the
        /// dialog's default description stays.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class OpenDirectoryDescriptionAttribute : Attribute
        {
            public string Description { get; private set; }

            public OpenDirectoryDescriptionAttribute(string description)
            {
                this.Description = description;
            }
        }

        /// <summary>
        /// A marker only: its presence turns the New Folder button on. EditValue sets the button
        /// off explicitly whenever the marker is missing.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class OpenDirectoryShowNewFolderButtonAttribute : Attribute
        {
        }

        /// <summary>
        /// Returns Modal, which shows the ellipsis button, only when there is an owning instance
        /// and the property is writable. In every other case it returns None, so read-only or
        /// detached properties cannot be edited through the dialog.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            
            if ((context != null) && (context.Instance != null))
            {
                if (context.PropertyDescriptor.IsReadOnly == false)
                {
                    return UITypeEditorEditStyle.Modal;
                }
            }

            return UITypeEditorEditStyle.None;
        }

        /// <summary>
        /// RefreshProperties.All makes the grid re-query every property after an edit, so values
        /// that depend on the chosen path are redrawn.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without a context, provider or instance there is no descriptor to read attributes
            // from, so the base editor handles the call and returns the value unchanged.
            if ((context == null) || (provider == null) || (context.Instance == null))
            {
                return base.EditValue(provider, value);
            }
            else
            {
                // A fresh dialog is built on each edit, so settings from one property's attributes
                // never carry over to another property.
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                // Indexing AttributeCollection by type yields null when the property lacks that
                // attribute, which the null check below relies on.
                OpenDirectoryRootFolderAttribute rootFolderAttribute = (OpenDirectoryRootFolderAttribute)context.PropertyDescriptor.Attributes[typeof(OpenDirectoryRootFolderAttribute)];
                if ((rootFolderAttribute != null))
                {
                    dlg.RootFolder = rootFolderAttribute.RootFolder;
                }

                OpenDirectoryDescriptionAttribute descriptionAttribute = (OpenDirectoryDescriptionAttribute)context.PropertyDescriptor.Attributes[typeof(OpenDirectoryDescriptionAttribute)];
                if ((descriptionAttribute != null))
                {
                    dlg.Description = descriptionAttribute.Description;
                }

                // Only the presence of the marker is tested. No value is read from it.
                dlg.ShowNewFolderButton = (context.PropertyDescriptor.Attributes[typeof(OpenDirectoryShowNewFolderButtonAttribute)] != null);
                // Pre-selects the current path. A value that is not a string or null throws
                // InvalidCastException at this cast.
                dlg.SelectedPath = (string)value;

                // On Cancel or any result other than OK, value keeps the incoming object, so the
                // grid sees no change.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    value = dlg.SelectedPath;
                }

                // The dialog is disposed here because it is not wrapped in a using block.
                dlg.Dispose();

                // Returns either the newly chosen path or the original value untouched.
                return value;
            }
        }
    }

    #endregion

    #region Custom ColorScheme for the Menues und Tool bars

    /// <summary>
    /// Each override returns a constant color built on every call. Checked, selected and
    /// menu-selected states share the same light fill (193, 210, 238). Pressed states use a darker
    /// fill (152, 181, 226), and pressed and item borders use (49, 106, 197).
    /// </summary>
    public class CustomColorScheme : ProfessionalColorTable
    {
        /// <summary>
        /// Begin, End and Middle are all equal, so the checked-button "gradient" renders as a flat
        /// fill.
        /// </summary>
        public override System.Drawing.Color ButtonCheckedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(193, 210, 238);
            }
        }

        public override System.Drawing.Color ButtonCheckedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(193, 210, 238);
            }
        }

        public override System.Drawing.Color ButtonCheckedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(193, 210, 238);
            }
        }

        /// <summary>
        /// The pressed border matches MenuItemBorder, CheckPressedBackground and
        /// CheckSelectedBackground, so all pressed and selected outlines share one color.
        /// </summary>
        public override System.Drawing.Color ButtonPressedBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(49, 106, 197);
            }
        }

        /// <summary>
        /// The three pressed stops are equal, giving a flat fill darker than the selected fill.
        /// </summary>
        public override System.Drawing.Color ButtonPressedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(152, 181, 226);
            }
        }

        public override System.Drawing.Color ButtonPressedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(152, 181, 226);
            }
        }

        public override System.Drawing.Color ButtonPressedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(152, 181, 226);
            }
        }

        public override System.Drawing.Color ButtonSelectedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(193, 210, 238);
            }
        }

        public override System.Drawing.Color ButtonSelectedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(193, 210, 238);
            }
        }

        public override System.Drawing.Color ButtonSelectedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(193, 210, 238);
            }
        }

        /// <summary>
        /// Background behind a checked menu item's check mark when it is neither pressed nor
        /// selected.
        /// </summary>
        public override System.Drawing.Color CheckBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(225, 230, 232);
            }
        }

        public override System.Drawing.Color CheckPressedBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(49, 106, 197);
            }
        }

        public override System.Drawing.Color CheckSelectedBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(49, 106, 197);
            }
        }

        /// <summary>
        /// GripDark and GripLight are drawn together, with the light value as a highlight beside
        /// the dark dots.
        /// </summary>
        public override System.Drawing.Color GripDark
        {
            get
            {
                return System.Drawing.Color.FromArgb(193, 190, 179);
            }
        }

        public override System.Drawing.Color GripLight
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 255);
            }
        }

        /// <summary>
        /// Three distinct stops (251, 250, 247 → 236, 231, 224 → 189, 189, 163) form a real
        /// gradient down the image column of menus.
        /// </summary>
        public override System.Drawing.Color ImageMarginGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(251, 250, 247);
            }
        }

        public override System.Drawing.Color ImageMarginGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(189, 189, 163);
            }
        }

        public override System.Drawing.Color ImageMarginGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(236, 231, 224);
            }
        }

        /// <summary>
        /// The revealed margin stops repeat ToolStripGradientBegin and ToolStripGradientMiddle, so
        /// a revealed margin matches the tool strip body.
        /// </summary>
        public override System.Drawing.Color ImageMarginRevealedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(247, 246, 239);
            }
        }

        public override System.Drawing.Color ImageMarginRevealedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(230, 227, 210);
            }
        }

        public override System.Drawing.Color ImageMarginRevealedGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(242, 240, 228);
            }
        }

        /// <summary>
        /// Outline drawn around a whole drop-down menu, distinct from the per-item border below.
        /// </summary>
        public override System.Drawing.Color MenuBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(138, 134, 122);
            }
        }

		public override System.Drawing.Color MenuItemBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(49, 106, 197);
            }
        }

        /// <summary>
        /// MenuItemSelected and both selected-gradient stops are equal, so a hovered item looks the
        /// same whether the renderer uses the solid or the gradient property.
        /// </summary>
        public override System.Drawing.Color MenuItemSelected
        {
            get
            {
                return System.Drawing.Color.FromArgb(193, 210, 238);
            }
        }

        public override System.Drawing.Color MenuItemSelectedGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(193, 210, 238);
            }
        }

        public override System.Drawing.Color MenuItemSelectedGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(193, 210, 238);
            }
        }

        /// <summary>
        /// This begin/end pair (229, 229, 215 → 244, 242, 232) is repeated in RaftingContainer and
        /// ToolStripPanel, so the menu strip and the panels behind the tool strips blend together.
        /// </summary>
        public override System.Drawing.Color MenuStripGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(229, 229, 215);
            }
        }

        public override System.Drawing.Color MenuStripGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(244, 242, 232);
            }
        }

        /// <summary>
        /// The overflow button has its own three-stop gradient, ending much darker (146, 146, 118)
        /// than it begins.
        /// </summary>
        public override System.Drawing.Color OverflowButtonGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(243, 242, 240);
            }
        }

        public override System.Drawing.Color OverflowButtonGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(146, 146, 118);
            }
        }

        public override System.Drawing.Color OverflowButtonGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(226, 225, 219);
            }
        }

        public override System.Drawing.Color RaftingContainerGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(229, 229, 215);
            }
        }

        public override System.Drawing.Color RaftingContainerGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(244, 242, 232);
            }
        }

        /// <summary>
        /// SeparatorDark and SeparatorLight form the two lines of each separator, with white as the
        /// highlight.
        /// </summary>
        public override System.Drawing.Color SeparatorDark
        {
            get
            {
                return System.Drawing.Color.FromArgb(197, 194, 184);
            }
        }

        public override System.Drawing.Color SeparatorLight
        {
            get
            {
                return System.Drawing.Color.FromArgb(255, 255, 255);
            }
        }

        public override System.Drawing.Color ToolStripBorder
        {
            get
            {
                return System.Drawing.Color.FromArgb(163, 163, 124);
            }
        }

        /// <summary>
        /// Fill used behind drop-down menus, nearly white.
        /// </summary>
        public override System.Drawing.Color ToolStripDropDownBackground
        {
            get
            {
                return System.Drawing.Color.FromArgb(252, 252, 249);
            }
        }

        /// <summary>
        /// Begin and Middle equal the revealed image-margin stops, while End (192, 192, 168)
        /// darkens the bottom edge of each tool strip.
        /// </summary>
        public override System.Drawing.Color ToolStripGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(247, 246, 239);
            }
        }

        public override System.Drawing.Color ToolStripGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(192, 192, 168);
            }
        }

        public override System.Drawing.Color ToolStripGradientMiddle
        {
            get
            {
                return System.Drawing.Color.FromArgb(242, 240, 228);
            }
        }

        /// <summary>
        /// Same pair as MenuStripGradientBegin and MenuStripGradientEnd; changing one set without
        /// the other leaves a visible seam between the menu strip and the tool strip panel.
        /// </summary>
        public override System.Drawing.Color ToolStripPanelGradientBegin
        {
            get
            {
                return System.Drawing.Color.FromArgb(229, 229, 215);
            }
        }

        public override System.Drawing.Color ToolStripPanelGradientEnd
        {
            get
            {
                return System.Drawing.Color.FromArgb(244, 242, 232);
            }
        }
    }

    #endregion
}
