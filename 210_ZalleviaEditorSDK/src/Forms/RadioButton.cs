/*
 * A radio button whose checked state follows an integer editor variable. It is checked when the
 * variable equals GroupIndex, and clicking it writes GroupIndex into the variable. The variable
 * can be named through GroupVar, which is resolved against the provider's GlobalVariables, or
 * assigned directly through GroupVarLink. linkByRef records which of the two was used, so a new
 * provider re-resolves only a name. Linking unhooks the previous variable's ValueChanged handler
 * before hooking the new one. The provider setter also updates the translation table and help
 * registration.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.HelpSupport;

namespace Zallevia.EditorSDK.Forms
{
  /// <summary>
  /// Summary description for RadioButton.
  /// </summary>
  public class RadioButton : System.Windows.Forms.RadioButton, IEditorService, IHelpSupport
  {
        private Zallevia.Common.Translation.Translator translater;

        #region Designer generated fields

        private System.ComponentModel.Container components;

        #endregion

    private IEditorServiceProvider editorServiceProvider;

    private string groupVar;
    private int groupIndex;

    /// <summary>
    /// This is true when the variable was assigned as an object. In that case a provider change
    /// keeps the link instead of looking the name up again.
    /// </summary>
    private bool linkByRef;

        private HelpInfo helpInfo;

        private Variable groupVarLink;

    private ErrorIconAlignment errorIconAlignment = ErrorIconAlignment.MiddleLeft;
        
        public RadioButton(System.ComponentModel.IContainer container)
    {
        translater = new Zallevia.Common.Translation.Translator(this, true);
        container.Add(this);

        InitializeComponent();
    }

    public RadioButton()
    {
        translater = new Zallevia.Common.Translation.Translator(this, true);
        InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
          // Detaching from ValueChanged first also covers links set by reference, which the
          // provider reset below leaves untouched.
          UnLinkEvents();
          ServiceProvider = null; // force cleanup of event registrations 
          
          if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    [Browsable(false),
    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Obsolete("Use TranslationKey")]
    public string TransKey
    {
        get { return TranslationKey; }
        set { TranslationKey = value; }
    }


    [Category("Editor"),
    DefaultValue("key")]
    public string TranslationKey
    {
        get { return translater.TranslationKey; }
        set { translater.TranslationKey = value; }
    }

    [Category("Editor"),
    DefaultValue(null)]
    public string GroupVar
    {
      get
      {
        return groupVar;
      }
      set
      {
        linkByRef = false;
     
        LinkVar(value);
      }
    }

    private void LinkVar(string value)
    {
      // Without a provider or a non-empty name, the button stays unlinked but keeps the name, so a
      // later ServiceProvider assignment can resolve it.
      if (editorServiceProvider != null && value != null && value.Length > 0)
      {
        // The looked-up variable goes through the Variable overload. That overload applies the
        // SimpleVar check and replaces groupVar with the variable's FullName.
        LinkVar(editorServiceProvider.GlobalVariables[value]);
      }
      else
      {
        UnLinkEvents();
        groupVarLink = null;
        groupVar = value;
      }
    }

    [Category("Editor"),
    DefaultValue(0)]
    public int GroupIndex
    {
      get
      {
        return groupIndex;
      }
      set
      {
                // The index is only stored here. The checked state is compared against it on the
                // next variable change, click or relink.
                groupIndex = value;

      }
    }

    [Browsable(false),
    ReadOnly(true)]
    public Variable GroupVarLink
    {
      get
      {
        return groupVarLink;
      }
      set
      {
        linkByRef = true;
        LinkVar(value);
      }
    }

    private void LinkVar(Variable value)
    {
      // Null is allowed and clears the link. Any type other than SimpleVar is rejected before the
      // old link is touched.
      if (value != null && !(value is SimpleVar))
        throw new ArgumentException("A radio button does only support SimpleType variables!");

      UnLinkEvents();
      groupVarLink = value;
      groupVar = (value != null) ? value.FullName : null;
      LinkEvents();

      RefreshChecked();
    }

        /// <summary>
        /// Control the Icons location if it is shown.
        /// </summary>
        [Category("Editor"),
        DefaultValue(ErrorIconAlignment.MiddleLeft)]
        public ErrorIconAlignment ErrorIconAlignment
        {
            get { return errorIconAlignment; }
            set { errorIconAlignment = value; }
        }
    
    private void UnLinkEvents()
    {
      if (groupVarLink != null)
        groupVarLink.ValueChanged -= new EventHandler(GroupVar_ValueChanged);
    }

    private void LinkEvents()
    {
      if (groupVarLink != null)
        groupVarLink.ValueChanged += new EventHandler(GroupVar_ValueChanged);
    }

    /// <summary>
    /// Checked is written only when it differs. Example: with GroupIndex 2, a value of 2 checks
    /// this button and 3 unchecks it. With no link, the state is left as it is.
    /// </summary>
    private void RefreshChecked()
    {
      if (groupVarLink != null)
      {
        if (groupVarLink.Value.IntValue == groupIndex)
        {
          if (!Checked)
            Checked = true;
        }
        else
        {
          if (Checked)
            Checked = false;
        }
      }
    }

    private void GroupVar_ValueChanged(object o, EventArgs args)
    {
      RefreshChecked();
    }

    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);
      if (groupVarLink != null)
      {
        // A click on a button whose index already matches leaves the variable untouched.
        if (groupVarLink.Value.IntValue != groupIndex)
          groupVarLink.Value = (Variant) groupIndex;
      }
    }

    #region Editor specific code

    [DefaultValue(null),
    Browsable(false)]
    public virtual IEditorServiceProvider ServiceProvider
    {
      get
      {
        return editorServiceProvider; 
      }
      set
      {
        if (value != editorServiceProvider)
        {
            // Help is removed with the old provider before the field changes. It is re-added below
            // under the new provider only if a bookmark is set.
            EditorHelp.RemoveHelpSupport(this, editorServiceProvider);
            editorServiceProvider = value;
                    translater.TransTable = TranslationTable.GetTranslationTable(editorServiceProvider);

                    // Only a name-based link is re-resolved. With a null provider, LinkVar(string)
                    // drops the link but keeps the name.
                    if (!linkByRef)
                LinkVar(groupVar);

            if (HelpInfoAvail && helpInfo.Bookmark != null && helpInfo.Bookmark.Length > 0)
                EditorHelp.AddHelpSupport(this, editorServiceProvider);
        }
      }
    }

        /// <summary>
        /// HelpInfo
        /// </summary>
        [Browsable(true),
        Category("Editor - Help"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        DefaultValue(null)]
        public HelpInfo HelpInfo
        {
            get
            {
                if (helpInfo == null)
                    helpInfo = new HelpInfo(this, DesignMode);

                return helpInfo;
            }
        }

        [Browsable(false)]
        public bool HelpInfoAvail
        {
            get
            {
                return helpInfo != null;
            }
        }
    #endregion

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
    }
}
