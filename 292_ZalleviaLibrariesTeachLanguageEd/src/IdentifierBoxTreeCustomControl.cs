using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using FTLEntities = Zallevia.Libraries.TeachLanguageEditor.Editor.FTLEntities;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
    /// <summary>
    /// Renders and manages a type box's tree custom control.
    /// </summary>
    /// <seealso cref="IdentifierComboBox"/>
    /// 
    public class IdentifierBoxTreeCustomControl : ComboboxTreeCustomControl
    {
        private FTLEntities.FTLType variableType = null;
        /// <summary>
        /// Accepts a bare name or a dotted path ending in a name; the last segment goes to Name and
        /// everything before it to Path. For "a.b.c", Path is "a.b" and Name is "c".
        /// </summary>
        private readonly System.Text.RegularExpressions.Regex identifierExpr = new System.Text.RegularExpressions.Regex("^(((?<Path>[A-Za-z_]\\w*(\\.[A-Za-z_]\\w*)*)\\.)?(?<Name>[A-Za-z_]\\w*))$", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.Singleline);
        private string noSelectionString = string.Empty;
        private string noItemsWarning = string.Empty;
        private string arraySuffix = string.Empty;
        
        public IdentifierBoxTreeCustomControl()
        {
            InitializeComponent();

            // The list is fixed and read-only, so the user can only pick an existing identifier
            // and never type a new one.
            customValueBox.AllowNewText = false;
            customValueBox.AutoComplete = false;
            customValueBox.CaseSensitiveAutocomplete = false;
            customValueBox.ReadOnly = true;
        }

        /// <summary>
        /// Constructor for creating var control
        /// </summary>
		/// <param name="varName">The variable's name</param>
		/// <param name="varType">The variable's type</param>
		/// <param name="identifierBoxItems">The identifiers that may be selected</param>
		/// <param name="varValue">The initially selected identifier</param>
        public IdentifierBoxTreeCustomControl(string varName, FTLEntities.FTLType varType, ArrayList identifierBoxItems, string varValue, Editor editor) :
            base(varName, "MAPTO " + varType.Name)
        {
			InitializeComponent();

            this.variableType = varType;

			addScopeImages();

			this.noSelectionString = editor.Translate("Editor_EditVarDialog_Select");
			this.noItemsWarning = editor.Translate("Editor_EditVarDialog_NoItems");
	
			customValueBox.ForceImageIndent = true;
			customValueBox.ShowImagesInComboListBox = true;
			customValueBox.ShowImageInTextBox = true;

			// Items must be filled before VarValue is set, because the setter looks for a match
			// among the items that are already loaded.
			setIdentifierItems(identifierBoxItems);
            // The handler is attached after the initial fill, so the SelectedIndex reset inside
            // setIdentifierItems does not clear arraySuffix or reach
            // CustomValue_SelectedIndexChanged.
            customValueBox.SelectedIndexChanged += new System.EventHandler(localCustomValue_SelectedIndexChanged);
			// Value sets SelectedItem and must be set behind SelectedIndexChanged
			this.VarValue = varValue;
			customValueBox.BringToFront();
        }

        public override string VarValue
        {
            get
            {
                // Index 0 is always the placeholder row added by setIdentifierItems, so it maps to
                // an empty value instead of its translated text.
                if (customValueBox.SelectedIndex == 0)
                { //do not use "noSelectionString" to get rid of translation issues 
                    return string.Empty; 
                }

                IdentifierBoxItem result = (IdentifierBoxItem)customValueBox.SelectedItem;
                if (result != null)
                {
                    string returnString;
                    // A non-empty path is joined to the name with a dot, so a path "a.b" and name
                    // "c" give "a.b.c", which the setter's pattern splits back the same way.
                    if (result.QualifiedPath.Length > 0)
                    {
                        returnString = result.QualifiedPath + "." + result.Name;
                    }
                    else
                    {
                        returnString = result.Name;
                    }

                    // The array suffix is appended after the name, for example "c" becomes "c[2]"
                    // when the suffix is "[2]".
                    if (!string.IsNullOrEmpty(arraySuffix))
                    {
                        returnString += arraySuffix;
                    }

                    return returnString;
                }
                else
                    return string.Empty;
            }
            set
            {
				// A null or empty value leaves the selection unchanged, and so does a string that
				// fails the identifier pattern.
				if (!string.IsNullOrEmpty(value))
				{
					string strName;
					string strPath;
					Match m = identifierExpr.Match(value);
					if (m.Success)
					{
						strName = m.Groups["Name"].Value;
						// Groups never returns null for a named group, so an unmatched Path gives
						// an empty Value and the else branch covers both cases.
						if (m.Groups["Path"] == null)
						{
							strPath = string.Empty;
						}
						else
						{
							strPath = m.Groups["Path"].Value;
						}

						foreach (IdentifierBoxItem item in customValueBox.Items)
						{
							if (item.QualifiedPath.Equals(strPath) && item.Name.Equals(strName))
							{
								customValueBox.SelectedItem = item;
								return;
							}
						}

						// When no exact path and name pair is found, an item with the same name
						// and no path is accepted as the match.
						foreach (IdentifierBoxItem item in customValueBox.Items)
						{
							if (item.QualifiedPath.Equals(string.Empty) && item.Name.Equals(strName))
							{
								customValueBox.SelectedItem = item;
								return;
							}
						}
						// This only resets to the placeholder when nothing was selected before, so
						// an unmatched value keeps an earlier selection.
						if (customValueBox.SelectedItem == null)
						{
							customValueBox.SelectedIndex = 0;
						}
					}
				}
            }
        }
        /// <summary>
        /// Get the selected item.
        /// </summary>
        public IdentifierBoxItem GetSelectedItem()
        {
            return (IdentifierBoxItem)customValueBox.SelectedItem;
        }
        
        /// <summary>
        /// Get the array suffix.
        /// </summary>
        public string ArraySuffix
        {
            get
            {
                return this.arraySuffix;
            }
            set
            {
                this.arraySuffix = value;
            }
        }


		/// <summary>
		/// Returns true when type is varType itself, a block whose parent chain reaches it, or an
		/// array whose element type or that element's block ancestry reaches it.
		/// </summary>
		private bool checkIfVarIsOfType(FTLEntities.FTLType varType, FTLEntities.FTLType type)
		{
			if (varType.Equals(type))
			{
				return true;
			}
			else if ((type is FTLEntities.FTLTypeBlock) && ((FTLEntities.FTLTypeBlock)type).Parent != null)
			{
				return checkIfVarIsOfType(varType, ((FTLEntities.FTLTypeBlock)type).Parent);
			}
			else if (type is FTLEntities.FTLTypeArray)
            {
				if (varType.Equals(((FTLEntities.FTLTypeArray)type).ArrayType))
				{
					return true;
				}
				else if ((((FTLEntities.FTLTypeArray)type).ArrayType is FTLEntities.FTLTypeBlock) && ((FTLEntities.FTLTypeBlock)((FTLEntities.FTLTypeArray)type).ArrayType).Parent != null)
				{
					return checkIfVarIsOfType(varType, ((FTLEntities.FTLTypeBlock)((FTLEntities.FTLTypeArray)type).ArrayType).Parent);
				}
            }
			return false;
		}

        /// <summary>
        /// Set the Items in the customValueBox to the matching ones in the list identifierBoxItems.
        /// </summary>
        /// <param name="identifierBoxItems">ArrayList containing the possible identifier items.</param>
        private void setIdentifierItems(ArrayList identifierBoxItems)
        {
            //remember selected item
            IdentifierBoxItem selected = (IdentifierBoxItem)customValueBox.SelectedItem;

            //clear the item's in the list
            customValueBox.Items.Clear();

            ArrayList items = new ArrayList();
            // The placeholder is always item 0; VarValue and IdentifierComboBox.ValueMatched both
            // depend on this position.
            items.Add(new IdentifierBoxItem("", this.noSelectionString, new FTLEntities.FTLTypeAny(), FTLEntities.FTLEntity.Scopes.None, false, false));

            foreach (IdentifierBoxItem item in identifierBoxItems)
            {
				// References, and arrays that hold references, are left out because they cannot be
				// used for direct assignment.
				if (item.IsReference || (item.Type is FTLEntities.FTLTypeArray && ((FTLEntities.FTLTypeArray)item.Type).HoldsReferences))
                {
					// do not display references and arrays that hold references (import doesn't allowed it so that cannot be used for direct assignment)
                    continue;
                }
				if (this.checkIfVarIsOfType(this.variableType, item.Type))
				{
					items.Add(item);
				}
            }

            // Names are made distinct before the items are added, because matching rows otherwise
            // could not be told apart in the combo.
            this.preventDoublicateNamesInItems(items);

			// A count of 1 means only the placeholder passed the filter. It is replaced by the
			// no-items warning and the box is disabled; otherwise the box is enabled again.
			if (items.Count == 1)
			{
				items.Clear();
				items.Add(new IdentifierBoxItem("", this.noItemsWarning, new FTLEntities.FTLTypeAny(), FTLEntities.FTLEntity.Scopes.None, false, false));
				this.customValueBox.Enabled = false;
			}
			else
			{
				this.customValueBox.Enabled = true;
			}

            foreach (IdentifierBoxItem item in items)
            {
                int newIndex = customValueBox.Items.Add(item);
                if (item.Scope != FTLEntities.FTLEntity.Scopes.None)
                {
                    // These image indexes follow the load order in addScopeImages: 0 S, 1 G, 2 P,
                    // 3 L. A scope with no listed case falls back to 0.
                    int imageIndex = 0;

                    if (item.Scope == FTLEntities.FTLEntity.Scopes.Global)
                    {
                        imageIndex = 1;
                    }
                    else if(item.Scope == FTLEntities.FTLEntity.Scopes.Project)
                    {
                        imageIndex = 2;
                    }
                    else if (item.Scope == FTLEntities.FTLEntity.Scopes.Local)
                    {
                        imageIndex = 3;
                    }

                    customValueBox.ImageIndexes[newIndex] = imageIndex;
                }
            }

            adaptValueBoxDropDownWidth();

            // If the earlier selection is no longer in the list, the box falls back to the
            // placeholder and raises a change so the owner sees the cleared value.
            customValueBox.SelectedItem = selected;
            if (selected == null || ! customValueBox.Items.Contains(selected))
            {
                // Set to blank if there items disappeared since the previous setting of the items in the combo
                customValueBox.SelectedIndex = 0;
                this.fireValueChanged();
            }

        }

        /// <summary>
        /// Search for doublicated entries in the given list
        /// and prevent name doublications by attaching blanks.
        /// </summary>
        /// <param name="items">List of IdentifierBoxItem Items</param>
        private void preventDoublicateNamesInItems(ArrayList items)
        {
            // The table maps each name to how many times it has been seen again. The first
            // occurrence gets no extension, the second gets one blank, the third two.
            Hashtable nameCounter = new Hashtable(items.Count);
            foreach (IdentifierBoxItem item in items)
            {
                if (nameCounter.ContainsKey(item.Name))
                {
                    int blanks = (int)nameCounter[item.Name];
                    string newFix = string.Empty;
                    // The loop runs blanks+1 times, so an earlier count of 0 yields one space and
                    // a count of 1 yields two.
                    for (int i = 0; i <= blanks; ++i)
                    {
                        newFix += " ";
                    }
                    item.ComboBoxFixExtension = newFix;
                    nameCounter[item.Name] = blanks + 1;
                }
                else
                {
                    nameCounter.Add(item.Name, 0);
                }
            }
        }

        /// <summary>
        /// Adapt the width of the drop down tree to the largest item in the list.
        /// </summary>
        private void adaptValueBoxDropDownWidth()
        {
            Graphics graphics = this.CreateGraphics();
            int maxEntryWidth = 0;
            foreach (IdentifierBoxItem item in customValueBox.Items)
            {
                // Only Name is measured; path and fix extension do not count toward the width.
                int width = (int)Math.Round(graphics.MeasureString(item.Name,this.Font).Width);
                if (width > maxEntryWidth)
                {
                    maxEntryWidth = width;
                }
            }
            // The 40 pixels leave room for the scope icon and margins. Widening happens only at 96
            // DPI, so at other scalings the default drop-down width stays in place.
            if (maxEntryWidth + 40 > customValueBox.Size.Width && graphics.DpiX == 96)
            {
                customValueBox.DropDownWidth = (int)(maxEntryWidth + 40);
            }
            graphics.Dispose();
        }

		private void addScopeImages()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			string assemblyName = assembly.GetName().Name.ToString();

			//add images to comboboxes
			Stream imageStream = assembly.GetManifestResourceStream(assemblyName + ".EmbeddedResources.Scope_S.bmp");
			// The order in which images are added sets the indexes used in setIdentifierItems, so
			// it must not change.
			this.customValueBox.ImageList = new System.Windows.Forms.ImageList();
			this.customValueBox.ImageList.TransparentColor = Color.White;
			this.customValueBox.ImageList.Images.Add(Image.FromStream(imageStream));
			imageStream = assembly.GetManifestResourceStream(assemblyName + ".EmbeddedResources.Scope_G.bmp");
			this.customValueBox.ImageList.Images.Add(Image.FromStream(imageStream));
			imageStream = assembly.GetManifestResourceStream(assemblyName + ".EmbeddedResources.Scope_P.bmp");
			this.customValueBox.ImageList.Images.Add(Image.FromStream(imageStream));
			imageStream = assembly.GetManifestResourceStream(assemblyName + ".EmbeddedResources.Scope_L.bmp");
			this.customValueBox.ImageList.Images.Add(Image.FromStream(imageStream));

		}


        /// <summary>
        /// Trys to set the format to to VarFormat.IDENTIFIER.
        /// </summary>
        public override ValueFormat Format
        {
            get
            {
				return ValueFormat.IDENTIFIER;
            }
            set
            {
				// Only IDENTIFIER is accepted; any other format throws.
				if (value != ValueFormat.IDENTIFIER)
                    throw new ArgumentException("IdentifierBoxTreeCustomControl can only display IDENTIFIER format!");
            }
        }

        /// <summary>
        /// Updates the identifier items, provides persistance support
        /// Remember the selected item.
        /// </summary>
        /// <param name="identifierBoxItems">List of available identifiers</param>
        public void SetIdentifierBoxItems(ArrayList identifierBoxItems)
        {
            this.setIdentifierItems(identifierBoxItems);
        }

        private void localCustomValue_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any new selection discards the suffix, so a set suffix applies only to the item that
            // was selected when it was set.
            this.arraySuffix = string.Empty;
            this.CustomValue_SelectedIndexChanged(sender, e);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.customValueBox = new IdentifierComboBox();
            this.whiteBackPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customValueBox)).BeginInit();
            this.SuspendLayout();
            // 
            // whiteBackPanel
            // 
            this.whiteBackPanel.Controls.Add(this.customValueBox);
            // 
            // customValueBox
            // 
            this.customValueBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.customValueBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.customValueBox.EnablePainting = false;
            this.customValueBox.IgnoreThemeBackground = true;
            this.customValueBox.IntegralHeight = false;
            this.customValueBox.Location = new System.Drawing.Point(275, 0);
            this.customValueBox.MaxDropDownItems = 10;
            this.customValueBox.Name = "booleanValueBox";
            this.customValueBox.Size = new System.Drawing.Size(160, 23);
            this.customValueBox.SuppressDropDownEvent = false;
            this.customValueBox.TabIndex = 4;
            // 
            // BooleanTreeCustomControl
            // 
            this.Name = "BooleanTreeCustomControl";
            this.whiteBackPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customValueBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        
    }

    /// <summary>
    /// A combo box to display all the available variable names for IDENTIFIER format.
    /// </summary>
    /// <seealso cref="TypeBoxCustomControl"/>
    public class IdentifierComboBox : CustomComboBox
    {
        public IdentifierComboBox()
        {
            this.BackColor = System.Drawing.SystemColors.Window;

            // The base field is set directly so painting is off from construction.
            this.enablePainting = false;

            // In design mode a sample entry is shown so the control has visible content in the
            // designer.
            if (CustomComboBox.IsDesignMode(this))
            {
                this.Items.Clear();
                this.Items.Add("<Portname>");
            }

            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Gets, if an entry other than the first one is selected.
        /// </summary>
        public override bool ValueMatched
        {
            get
            {
                // Index 0 is the placeholder, so only a higher index counts as a real match.
                return (this.SelectedIndex > 0);
            }
        }

        public override void SetValue(string valString)
        {
            // This selects by the string object itself, so it only matches when the items are
            // strings; IdentifierBoxItem entries will not match a string.
            this.SelectedItem = valString;
        }

        public override string GetValue()
        {
            return (string)this.SelectedItem;
        }
    }
}
