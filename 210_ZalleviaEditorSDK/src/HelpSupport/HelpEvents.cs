using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Zallevia.EditorSDK.HelpSupport
{
  /// <summary>
  /// Class to "Hold Dynamic Help Events".
  /// </summary>
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class HelpEvents {

    /// <summary>
    /// The list keeps insertion order and holds each event at most once; Add and Remove enforce
    /// both.
    /// </summary>
    private ArrayList events; //holds the help events in "sorted" manner
    /// <summary>
    /// Cached copy of the list for serialization, rebuilt on every change so it always matches the
    /// list.
    /// </summary>
    private ctHELPCONTROLDynamicHelpEvent[] eventArray;

    /// <summary>
    /// Initializes a new instance of the HelpEvents class.
    /// </summary>
    public HelpEvents()	{
      // The list exists before Add runs, because Add reads it; a new instance therefore starts
      // with GotFocus as its only event.
      events = new ArrayList();
      Add(stHelpEvent.GotFocus);
  }

    /// <summary>
    /// Adds a HelpEvent
    /// </summary>

    public void Add(stHelpEvent helpEvent) {
      // A duplicate add is ignored, so the array is not rebuilt and the order is left unchanged.
      if(!events.Contains(helpEvent)) {
        events.Add(helpEvent);
        UpdateEventArray();
      }
    }

    /// <summary>
    /// Removes a HelpEvent
    /// </summary>
    public void Remove(stHelpEvent helpEvent) {
      // Removing an event that is absent does nothing and leaves the cached array as it is.
      if(events.Contains(helpEvent)) {
        events.Remove(helpEvent);
        UpdateEventArray();
      }
    }

    ///<summary>
    /// Gets the number of items in the list.
    ///</summary>
    [Browsable(false)]
    public int Count{
      get {
        return events.Count;
      }
    }

    /// <summary> 
    /// Gets a list of the possible events sender can throw to HelpProvider
    /// </summary>
    public stHelpEvent this[int index]
    {
      get{
        // Throws ArgumentOutOfRangeException when the index is outside 0..Count-1.
        return (stHelpEvent) events[index];
      }
    }


    /// <summary> 
    /// Gotfocus event of the help info
    /// </summary>
    [Browsable(true), DefaultValue(true)]
    public bool GotFocusEvent
    {
      get{
        return events.Contains(stHelpEvent.GotFocus);
      }
      set
      {
        // Setting true on an event that is already present, or false on one that is absent,
        // changes nothing.
        if (value) 
          Add(stHelpEvent.GotFocus); 
        else 
          Remove(stHelpEvent.GotFocus);
      }
    }


    /// <summary> 
    /// Enter event of the help info
    /// </summary>
    [Browsable(true), DefaultValue(false)]
    public bool EnterEvent
    {
      get{
        return events.Contains(stHelpEvent.Enter);
      }
      set {
        if (value) 
          Add(stHelpEvent.Enter); 
        else 
          Remove(stHelpEvent.Enter);
      }
    }


    /// <summary> 
    /// Activated event of the help info
    /// </summary>
    [Browsable(true), DefaultValue(false)]
    public bool ActivatedEvent
    {
      get{
        return events.Contains(stHelpEvent.Activated);
      }
      set {
        if (value) 
          Add(stHelpEvent.Activated); 
        else 
          Remove(stHelpEvent.Activated);
      }
    }

    /// <summary> 
    /// MouseDown event of the help info
    /// </summary>
    [Browsable(true), DefaultValue(false)]
    public bool MouseDownEvent
    {
      get{
        return events.Contains(stHelpEvent.MouseDown);
      }
      set {
        if (value) 
          Add(stHelpEvent.MouseDown); 
        else 
          Remove(stHelpEvent.MouseDown);
      }
    }

    /// <summary> 
    /// Mouseup event of the help info
    /// </summary>
    [Browsable(true), DefaultValue(false)]
    public bool MouseUpEvent
    {
      get{
        return events.Contains(stHelpEvent.MouseUp);
      }
      set {
        if (value) 
          Add(stHelpEvent.MouseUp); 
        else 
          Remove(stHelpEvent.MouseUp);
      }
    }

    /// <summary> 
    /// MouseHover event of the help info
    /// </summary>
    [Browsable(true), DefaultValue(false)]
    public bool MouseHoverEvent
    {
      get{
        return events.Contains(stHelpEvent.MouseHover);
      }
      set {
        if (value) 
          Add(stHelpEvent.MouseHover); 
        else 
          Remove(stHelpEvent.MouseHover);
      }
    }

    /// <summary> 
    /// AfterSelect event of the help info
    /// </summary>
    [Browsable(true), DefaultValue(false)]
    public bool AfterSelectEvent
    {
      get{
        return events.Contains(stHelpEvent.AfterSelect);
      }
      set {
        if (value) 
          Add(stHelpEvent.AfterSelect); 
        else 
          Remove(stHelpEvent.AfterSelect);
      }
    }

    ///<summary>
    /// Gets a list of the possible events senders can throw to help provider
    ///</summary>
    [Browsable(false)]
    public ctHELPCONTROLDynamicHelpEvent[] EventArray
    {
      get{
        return eventArray;
      }
    }

    /// <summary>
    /// A fresh array is allocated each time, so an array already returned by EventArray keeps the
    /// old contents.
    /// </summary>
    private void UpdateEventArray() {
      eventArray= new ctHELPCONTROLDynamicHelpEvent[events.Count];
      // Element z of the array matches element z of the list, which keeps the XML in the order the
      // events were added.
      for(int z=0; z<events.Count; z++) {
        ctHELPCONTROLDynamicHelpEvent dhevent = new ctHELPCONTROLDynamicHelpEvent();
        dhevent.Event = (stHelpEvent) events[z];
        eventArray[z] = dhevent;
      }
    }

  }

}
