/*
 * Writes a PROJECT_HELP object tree as XML through the XmlSerializationWriter base helpers.
 * Write10_PROJECT_HELP starts the document and descends PROJECT_HELP, then each ctHELP, then each
 * ctHELPCONTROL, then each ctHELPCONTROLDynamicHelpEvent. At every level the scalar values are
 * written as attributes before the child elements. Enum values become attribute text through the
 * Write5, Write7, Write8 and Write9 switch methods. Each element writer follows the same steps: it
 * handles a null object, checks the exact type when no xsi:type is requested, then writes the
 * start tag, attributes, children and end tag.
 */
using System;
using System.Xml.Serialization;
using System.Xml;

namespace Zallevia.EditorSDK.HelpSupport
{    
  public class XmlSerializationWriterPROJECT_HELP : System.Xml.Serialization.XmlSerializationWriter {
        
    /// <summary>
    /// A null object writes a nil tag only when isNullable is true and otherwise writes nothing.
    /// With needType false, only the exact PROJECT_HELP type passes; a derived type throws from
    /// CreateUnknownTypeException.
    /// </summary>
    void Write1_PROJECT_HELP(string n, string ns, PROJECT_HELP o, bool isNullable, bool needType) {
      if ((object)(o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if ((t == typeof(PROJECT_HELP))) {
        }
        else {
          throw CreateUnknownTypeException(o);
        }
      }

      WriteStartElement(n, ns, o);
      // needType is true only when reached through Write6_Object, so the concrete type is recorded
      // as xsi:type for a reader.
      if (needType) WriteXsiType(@"PROJECT_HELP", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport");
      WriteAttribute(@"Version", @"", ((PROJECT_HELP)o).Version);
      WriteAttribute(@"MainHelpFile", @"", ((PROJECT_HELP)o).MainHelpFile);
      {
        // A null HELP array writes no child elements. Children are passed with isNullable false,
        // so a null array entry is skipped with no tag.
        ctHELP[] a = (ctHELP[])((PROJECT_HELP)o).HELP;
        if (a != null) {
          for (int ia = 0; ia < a.Length; ia++) {
            Write2_ctHELP(@"HELP", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport", ((ctHELP)a[ia]), false, false);
          }
        }
      }
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Writes one ctHELP element with the same null and exact-type rules as Write1_PROJECT_HELP.
    /// Its ControlContainer and HelpFile attributes come before its CONTROL children.
    /// </summary>
    void Write2_ctHELP(string n, string ns, ctHELP o, bool isNullable, bool needType) {
      if ((object)(o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if ((t == typeof(ctHELP))) {
        }
        else {
          throw CreateUnknownTypeException(o);
        }
      }

      WriteStartElement(n, ns, o);
      if (needType) WriteXsiType(@"ctHELP", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport");
      WriteAttribute(@"ControlContainer", @"", ((ctHELP)o).ControlContainer);
      WriteAttribute(@"HelpFile", @"", ((ctHELP)o).HelpFile);
      {
        // Each CONTROL entry is typically a ctHELPCONTROL built by HelpInfo.HelpControl, which
        // fills in the events, the dotted control name and the resolved bookmark just before it is
        // returned.
        ctHELPCONTROL[] a = (ctHELPCONTROL[])((ctHELP)o).CONTROL;
        if (a != null) {
          for (int ia = 0; ia < a.Length; ia++) {
            Write3_ctHELPCONTROL(@"CONTROL", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport", ((ctHELPCONTROL)a[ia]), false, false);
          }
        }
      }
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Writes one CONTROL element. The attribute order is fixed: ControlName, TypeOfHelp,
    /// AddOnInfo, the optional HelpNavigator, Bookmark, Status, followed by the DynamicHelpEvent
    /// children.
    /// </summary>
    void Write3_ctHELPCONTROL(string n, string ns, ctHELPCONTROL o, bool isNullable, bool needType) {
      if ((object)(o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if ((t == typeof(ctHELPCONTROL))) {
        }
        else {
          throw CreateUnknownTypeException(o);
        }
      }

      WriteStartElement(n, ns, o);
      if (needType) WriteXsiType(@"ctHELPCONTROL", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport");
      WriteAttribute(@"ControlName", @"", ((ctHELPCONTROL)o).ControlName);
      WriteAttribute(@"TypeOfHelp", @"", Write7_stTypeOfHelp(((ctHELPCONTROL)o).TypeOfHelp));
      WriteAttribute(@"AddOnInfo", @"", ((ctHELPCONTROL)o).AddOnInfo);
      // HelpNavigator is omitted unless HelpNavigatorSpecified is set. HelpInfo's constructor sets
      // that flag to true, so controls built through HelpInfo always emit it, by default as
      // "Topic".
      if (((ctHELPCONTROL)o).HelpNavigatorSpecified) {
        WriteAttribute(@"HelpNavigator", @"", Write8_stHelpNavigator(((ctHELPCONTROL)o).HelpNavigator));
      }
      WriteAttribute(@"Bookmark", @"", ((ctHELPCONTROL)o).Bookmark);
      WriteAttribute(@"Status", @"", Write9_stHelpStatus(((ctHELPCONTROL)o).Status));
      {
        // The array is HelpEvents.EventArray, which is rebuilt in insertion order on every Add or
        // Remove. A fresh HelpEvents holds only GotFocus, so it yields one child with
        // Event="GotFocus".
        ctHELPCONTROLDynamicHelpEvent[] a = (ctHELPCONTROLDynamicHelpEvent[])((ctHELPCONTROL)o).DynamicHelpEvent;
        if (a != null) {
          for (int ia = 0; ia < a.Length; ia++) {
            Write4_ctHELPCONTROLDynamicHelpEvent(@"DynamicHelpEvent", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport", ((ctHELPCONTROLDynamicHelpEvent)a[ia]), false, false);
          }
        }
      }
      if (((ctHELPCONTROL)o).HelpNavigatorSpecified) {
      }
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Writes a DynamicHelpEvent element whose only content is the Event attribute, converted to
    /// text by Write5_stHelpEvent.
    /// </summary>
    void Write4_ctHELPCONTROLDynamicHelpEvent(string n, string ns, ctHELPCONTROLDynamicHelpEvent o, bool isNullable, bool needType) {
      if ((object)(o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if ((t == typeof(ctHELPCONTROLDynamicHelpEvent))) {
        }
        else {
          throw CreateUnknownTypeException(o);
        }
      }

      WriteStartElement(n, ns, o);
      if (needType) WriteXsiType(@"ctHELPCONTROLDynamicHelpEvent", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport");
      WriteAttribute(@"Event", @"", Write5_stHelpEvent(((ctHELPCONTROLDynamicHelpEvent)o).Event));
      WriteEndElement(o);
    }
    
    /// <summary>
    /// Named stHelpEvent members map to their own names. Any other value, such as a combined or
    /// cast value, falls back to its number formatted with the invariant culture, so the output
    /// does not depend on the thread's culture.
    /// </summary>
    string  Write5_stHelpEvent(stHelpEvent v) {
      string s=null;
      switch (v) {
        case stHelpEvent.GotFocus: s = @"GotFocus"; break;
        case stHelpEvent.Activated: s = @"Activated"; break;
        case stHelpEvent.MouseEnterLeave: s = @"MouseEnterLeave"; break;
        case stHelpEvent.MouseDown: s = @"MouseDown"; break;
        case stHelpEvent.MouseUp: s = @"MouseUp"; break;
        case stHelpEvent.MouseHover: s = @"MouseHover"; break;
        case stHelpEvent.AfterSelect: s = @"AfterSelect"; break;
        case stHelpEvent.Enter: s = @"Enter"; break;
        default: s = ((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture); break;
      }
      return s;
    }
    
    /// <summary>
    /// Used when the static type is object: it dispatches on the exact runtime type. Known classes
    /// re-enter their writer with needType true, so xsi:type is added. Enum types are written as
    /// element text with an xsi:type. Any other type goes to WriteTypedPrimitive.
    /// </summary>
    void Write6_Object(string n, string ns, object o, bool isNullable, bool needType) {
      if ((object)(o) == null) {
        if (isNullable) WriteNullTagLiteral(n, ns);
        return;
      }
      if (!needType) {
        System.Type t = o.GetType();
        if ((t == typeof(object))) {
        }
        else 
        if (t == typeof(PROJECT_HELP)) {
          Write1_PROJECT_HELP(n, ns, (PROJECT_HELP)o, isNullable, true);
          return;
        }
        else 
        if (t == typeof(ctHELP)) {
          Write2_ctHELP(n, ns, (ctHELP)o, isNullable, true);
          return;
        }
        else 
        if (t == typeof(ctHELPCONTROL)) {
          Write3_ctHELPCONTROL(n, ns, (ctHELPCONTROL)o, isNullable, true);
          return;
        }
        else 
        if (t == typeof(ctHELPCONTROLDynamicHelpEvent)) {
          Write4_ctHELPCONTROLDynamicHelpEvent(n, ns, (ctHELPCONTROLDynamicHelpEvent)o, isNullable, true);
          return;
        }
        else 
        if (t == typeof(stHelpEvent)) {
          // Enums are written through the raw Writer as simple text content rather than as
          // attributes, because there is no enclosing element to hold an attribute.
          Writer.WriteStartElement(n, ns);
          WriteXsiType(@"stHelpEvent", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport");
          Writer.WriteString(Write5_stHelpEvent((stHelpEvent)((System.Object)o)));
          Writer.WriteEndElement();
          return;
        }
        else 
        if (t == typeof(stTypeOfHelp)) {
          Writer.WriteStartElement(n, ns);
          WriteXsiType(@"stTypeOfHelp", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport");
          Writer.WriteString(Write7_stTypeOfHelp((stTypeOfHelp)((System.Object)o)));
          Writer.WriteEndElement();
          return;
        }
        else 
        if (t == typeof(stHelpNavigator)) {
          Writer.WriteStartElement(n, ns);
          WriteXsiType(@"stHelpNavigator", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport");
          Writer.WriteString(Write8_stHelpNavigator((stHelpNavigator)((System.Object)o)));
          Writer.WriteEndElement();
          return;
        }
        else 
        if (t == typeof(stHelpStatus)) {
          Writer.WriteStartElement(n, ns);
          WriteXsiType(@"stHelpStatus", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport");
          Writer.WriteString(Write9_stHelpStatus((stHelpStatus)((System.Object)o)));
          Writer.WriteEndElement();
          return;
        }
        else {
          WriteTypedPrimitive(n, ns, o, true);
          return;
        }
      }

      // Reached for an instance whose type is exactly object, or when needType is true; either
      // case writes an empty element.
      WriteStartElement(n, ns, o);
      
      WriteEndElement(o);
    }
    
    string  Write7_stTypeOfHelp(stTypeOfHelp v) {
      string s=null;
      switch (v) {
        case stTypeOfHelp.Static: s = @"Static"; break;
        case stTypeOfHelp.Dynamic: s = @"Dynamic"; break;
        // StaticDynamic is written as "Static|Dynamic", which differs from the member name, so a
        // reader has to map that text back to the member.
        case stTypeOfHelp.StaticDynamic: s = @"Static|Dynamic"; break;
        case stTypeOfHelp.OnClick: s = @"OnClick"; break;
        default: s = ((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture); break;
      }
      return s;
    }
    
    /// <summary>
    /// Only Topic has a text form here; every other value is written as its number.
    /// </summary>
    string  Write8_stHelpNavigator(stHelpNavigator v) {
      string s=null;
      switch (v) {
        case stHelpNavigator.Topic: s = @"Topic"; break;
        default: s = ((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture); break;
      }
      return s;
    }
    
    string  Write9_stHelpStatus(stHelpStatus v) {
      string s=null;
      switch (v) {
        case stHelpStatus.New: s = @"New"; break;
        case stHelpStatus.HelpOK: s = @"HelpOK"; break;
        case stHelpStatus.Tested: s = @"Tested"; break;
        case stHelpStatus.Deleted: s = @"Deleted"; break;
        case stHelpStatus.DeletedOK: s = @"DeletedOK"; break;
        default: s = ((System.Int64)v).ToString(System.Globalization.CultureInfo.InvariantCulture); break;
      }
      return s;
    }
    
    /// <summary>
    /// This writer registers no callbacks; the override exists because the base class requires it.
    /// </summary>
    protected override void InitCallbacks() {
    }
    
    /// <summary>
    /// Public entry point. A non-null o must be a PROJECT_HELP, or the cast below throws
    /// InvalidCastException.
    /// </summary>
    public void Write10_PROJECT_HELP(object o) {
      WriteStartDocument();
      if (o == null) {
        // A null root still produces a document containing a nil PROJECT_HELP element rather than
        // an empty output.
        WriteNullTagLiteral(@"PROJECT_HELP", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport");
        return;
      }
      TopLevelElement();
      // isNullable is true here, but null has already returned above. needType false means a
      // subclass of PROJECT_HELP is rejected.
      Write1_PROJECT_HELP(@"PROJECT_HELP", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport", ((PROJECT_HELP)o), true, false);
    }
  }

}
