using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.EditorSDK.HelpSupport
{
  /// <summary>
  /// Class to "Store" the HelpInfo necessary for providing help support.
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class HelpInfo
  {
    private HelpEvents events; //holds the help events
    private System.Windows.Forms.Control control;
    /// <summary>
    /// An empty string means the bookmark is inherited; it never holds null, because the setter
    /// turns null into empty.
    /// </summary>
    private string bookmark = string.Empty;
    /// <summary>
    /// Null means the help file is inherited; the setter turns an empty string into null.
    /// </summary>
    private string helpFile;
    ctHELPCONTROL helpControl;
    bool designMode;
    /// <summary>
    /// Shown in place of an inherited value in design mode, and treated as "inherit" when it is
    /// assigned back.
    /// </summary>
    const string defaultString="(from Parent)";


    /// <summary>
    /// Initializes a new instance of the HelpInfo class.
    /// </summary>
    /// <param name="control"> Control </param>
      
    public HelpInfo(Control control) 
    {
      if (control == null) 
        throw new ArgumentNullException("control");

      helpControl = new ctHELPCONTROL();

      this.control = control;
      helpControl.HelpNavigator = stHelpNavigator.Topic;
      helpControl.TypeOfHelp = stTypeOfHelp.StaticDynamic;
      helpControl.Bookmark = string.Empty;
      helpControl.Status = stHelpStatus.New;
      // Without this flag the serializer leaves out the HelpNavigator attribute.
      helpControl.HelpNavigatorSpecified = true;

      // Starts with GotFocus as the only event, which matches the DefaultValue(true) on
      // GotFocusEvent.
      events = new HelpEvents();
    }

    /// <summary>
    /// Initializes a new instance of the HelpInfo class with the hint of being construcuted for the design mode.
    /// </summary>
    /// <param name="control"> Control </param>
    /// <param name="designMode"> True if designmode </param>
    public HelpInfo(Control control,bool designMode):this(control)
    {
      this.designMode = designMode;
    }


    /// <summary> 
    /// Gets or sets the object 
    /// </summary>
    [Browsable(true), DefaultValue(stHelpNavigator.Topic)]
    public stHelpNavigator HelpNavigator
    {
      get { return helpControl.HelpNavigator; }
      set { helpControl.HelpNavigator = value; }
    }

    /// <summary>
    /// Tells if the Bookmark is determined by the parent
    /// </summary>
    public bool BookmarkFromParent
    { get { return bookmark.Length == 0; } }


    /// <summary> 
    /// Bookmark to the help file for this control
    /// </summary>
    [Browsable(true), DefaultValue(defaultString)]
    public string Bookmark
    {
      get	
      {
        if ( BookmarkFromParent ) 
        {
          // The design view shows the placeholder rather than walking the parents.
          if(designMode) return defaultString;
          Control parent = control.Parent;
          // Uses the nearest ancestor that supports help, whatever its own bookmark is, and that
          // lookup can recurse further up the chain. If no ancestor supports help, the result is
          // empty.
          for ( ; parent != null; parent = parent.Parent ) 
          {
            IHelpSupport ihp = parent as IHelpSupport;
            if ( ihp != null ) 
              return ihp.HelpInfo.Bookmark;
          }
        }

        return bookmark;
      }
      set 
      {
        if ( value == null || value == defaultString ) 
          value = string.Empty;

        // Compares the effective values, so a control whose inherited value equals its new
        // explicit value does not fire a change.
        string prevBookmark = Bookmark;
        bookmark = value;
        if ( Bookmark != prevBookmark ) 
          this.OnBookmarkChanged();
      }
    }
    
    private void OnBookmarkChanged() 
    {
      IEditorService se = control as IEditorService;
      if ( se != null ) 
      {
        // When the effective bookmark is empty, help support is removed from an editor control;
        // otherwise it is added.
        if ( Bookmark.Length == 0 ) 
          EditorHelp.RemoveHelpSupport(control, se.ServiceProvider );
        else 
          EditorHelp.AddHelpSupport(control, se.ServiceProvider );  
      }
      // Passes the change to descendants, because children that inherit now resolve to a different
      // value.
      OnBookmarkChanged(control);     
    }

    private static void OnBookmarkChanged(Control parent) 
    {
      foreach ( Control item in parent.Controls ) 
      {      
        IHelpSupport ihp = item as IHelpSupport;
        // The walk stops at the first control below that has help info. Only controls that inherit
        // are notified, and each of them recurses further down. Controls without help info are
        // searched through to reach their children.
        if ( ihp != null  && ihp.HelpInfoAvail) 
        {
          if ( ihp.HelpInfo.BookmarkFromParent ) 
            ihp.HelpInfo.OnBookmarkChanged();
        } 
        else
          OnBookmarkChanged(item);
      }      
    }
    

    /// <summary> 
    /// HelpFile for this Control
    /// </summary>
   [Browsable(true), DefaultValue(defaultString)]
    public string HelpFile
    {
      get 
      {
        // Unlike Bookmark, inheritance here depends on null, not on an empty string.
        if ( helpFile == null ) 
        {
          if(designMode) return defaultString;

          Control parent = control.Parent;
          for ( ; parent != null; parent = parent.Parent ) 
          {
            IHelpSupport ihp = parent as IHelpSupport;
            if ( ihp != null ) 
              return ihp.HelpInfo.HelpFile;
            }
        }
        return helpFile;
      }
      set 
      {
        if ( value != null && (value.Length == 0 || value == defaultString) ) 
          value = null;
        helpFile = value;        
        // Runs on every assignment, even when the value is the same.
        OnHelpFileChanged(control);
      }
    }  

    private void OnHelpFileChanged(Control currentControl) 
    {
      foreach ( Control item in currentControl.Controls ) 
      {
        IHelpSupport ihp = item as IHelpSupport;
        if (ihp != null  && ihp.HelpInfoAvail) 
        {
          // Only children with their own bookmark are refreshed. Children that inherit it are
          // skipped.
          if (!ihp.HelpInfo.BookmarkFromParent) 
          {
            string prevBookmark = ihp.HelpInfo.Bookmark;
            // Clearing the value and setting it back makes the setter register the change twice.
            // The first step switches to the inherited value and the second restores the child's
            // own, so help support is removed and added again when the two differ.
            ihp.HelpInfo.Bookmark=string.Empty;
            ihp.HelpInfo.Bookmark=prevBookmark;
          }
        }
        else
        {
          OnHelpFileChanged(item);          
        }
      }      
    }
    

    /// <summary>
    /// DynamicHelpEvents for help support
    /// </summary> 
    [Browsable(true), DefaultValue(null), 
    DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public HelpEvents Events
    {
      get{ return events;}    
    }

    /// <summary> 
    /// Gets or sets the typeofhelp
    /// </summary>
    [Browsable(true), DefaultValue(stTypeOfHelp.StaticDynamic)]
    public stTypeOfHelp TypeOfHelp
    {
      get{ return helpControl.TypeOfHelp;}    
      set{ helpControl.TypeOfHelp = value;}    
    }
    
    /// <summary>
    /// Gets or sets status
    /// </summary>
    [Browsable(true), DefaultValue(stHelpStatus.New)]
    public stHelpStatus Status
    {
      get{ return helpControl.Status;}    
      set{ helpControl.Status = value;}    
    }

    /// <summary>
    /// Gets a unique name of this control
    /// </summary>
    [Browsable(false)]
    [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId="System.Text.StringBuilder.Insert(System.Int32,System.Char)")]
    public string ControlName
    {
      get
      {
        // The starting capacity of 100 is only a hint, and longer names still work.
        var name = new System.Text.StringBuilder(control.Name, 100);
        for(Control parent=control.Parent; parent!=null; parent = parent.Parent)
        {
          // Ancestors without help support do not appear in the dotted name.
          if ( parent as IHelpSupport != null) 
          {
            name.Insert(0,'.');
            name.Insert(0,parent.Name);
            // The name ends after the first ancestor with a different help file, so it is unique
            // only within one help file. For example, with frm and pnl sharing a file and btn
            // inside pnl, the name is "frm.pnl.btn" if frm is the top, or "x.frm.pnl.btn" if the
            // ancestor x above frm has a different file.
            if( ((IHelpSupport)parent).HelpInfo.HelpFile != HelpFile)
              break;
          }
        }
        return name.ToString();
      }     
    }

    ///<summary> 
    /// Gets the Helpcontrol element of the helpinfo for serialization 
    ///</summary>
    [Browsable(false)]
    public ctHELPCONTROL HelpControl
    {
      get
      {

        // Refreshes the derived fields on each read, so the returned object reflects the current
        // state. It is the same object each time, not a copy.
        helpControl.DynamicHelpEvent = Events.EventArray;
        helpControl.ControlName = ControlName;
        helpControl.Bookmark = Bookmark;

        return helpControl;
      }
    }
  
  }

} // Zallevia.EditorSDK.HelpSupport
