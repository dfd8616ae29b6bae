/*
 * Serializes a PROJECT_HELP object graph to XML by walking it from the top down. The public entry
 * point starts the document and writes the root element. The root writes its attributes and then
 * each ctHELP child, each ctHELP writes its attributes and its ctHELPCONTROL children, and each
 * control writes its DynamicHelpEvent children. Enum properties become attribute text through
 * small switch methods that fall back to the numeric value when a value has no name. All output
 * goes through the state inherited from XmlSerializationWriter, so the document start must come
 * before the root element is written.
 */
namespace Zallevia.Common.HelpSupport.Help {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Declares no fields, so every write goes through the writer and helper methods of the
    /// XmlSerializationWriter base class.
    /// </summary>
    public class XmlSerializationWriterPROJECT_HELP : XmlSerializationWriter {
        
        /// <summary>
        /// Writes one PROJECT_HELP element named n in namespace ns, with Version and MainHelpFile
        /// as unqualified attributes followed by one HELP child per array entry. A null object
        /// writes a nil element only when isNullable is true, and otherwise writes nothing. When
        /// needType is true, as Write6_Object passes, an xsi:type attribute is added and the type
        /// check is skipped.
        /// </summary>
        private void Write1_PROJECT_HELP(string n, string ns, PROJECT_HELP o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // The check uses exact type equality, so even a subclass of PROJECT_HELP is rejected
            // with an exception whenever no xsi:type will be written.
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(PROJECT_HELP))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if ((needType == true)) WriteXsiType("PROJECT_HELP", "http://Zallevia.Common.HelpSupport.Help");
            WriteAttribute("Version", @"", o.Version);
            WriteAttribute("MainHelpFile", @"", o.MainHelpFile);
            // A null HELP array produces no child elements. A null entry inside the array also
            // produces nothing, because children are passed with isNullable set to false.
            ctHELP[] a = ((ctHELP[])(o.HELP));
            if ((a != null)) {
                for (int i = 0; (i < a.Length); i++) {
                    Write2_ctHELP("HELP", "http://Zallevia.Common.HelpSupport.Help", ((ctHELP)(a[i])), false, false);
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a ctHELP element, with ControlContainer and HelpFile as attributes and then one
        /// CONTROL child per array entry. It follows the same null and exact-type rules as the
        /// PROJECT_HELP writer.
        /// </summary>
        private void Write2_ctHELP(string n, string ns, ctHELP o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(ctHELP))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if ((needType == true)) WriteXsiType("ctHELP", "http://Zallevia.Common.HelpSupport.Help");
            WriteAttribute("ControlContainer", @"", o.ControlContainer);
            WriteAttribute("HelpFile", @"", o.HelpFile);
            // The child element name is always CONTROL in the help namespace, whatever name this
            // element itself was written under.
            ctHELPCONTROL[] a = ((ctHELPCONTROL[])(o.CONTROL));
            if ((a != null)) {
                for (int i = 0; (i < a.Length); i++) {
                    Write3_ctHELPCONTROL("CONTROL", "http://Zallevia.Common.HelpSupport.Help", ((ctHELPCONTROL)(a[i])), false, false);
                }
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a ctHELPCONTROL element whose attributes come in a fixed order: ControlName,
        /// TypeOfHelp, AddOnInfo, the optional HelpNavigator, Bookmark and Status. These are
        /// followed by the DynamicHelpEvent children. TypeOfHelp and Status are always converted
        /// and written, because the conversion never returns null for them.
        /// </summary>
        private void Write3_ctHELPCONTROL(string n, string ns, ctHELPCONTROL o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(ctHELPCONTROL))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if ((needType == true)) WriteXsiType("ctHELPCONTROL", "http://Zallevia.Common.HelpSupport.Help");
            WriteAttribute("ControlName", @"", o.ControlName);
            WriteAttribute("TypeOfHelp", @"", Write7_stTypeOfHelp(o.TypeOfHelp));
            WriteAttribute("AddOnInfo", @"", o.AddOnInfo);
            // HelpNavigator is written only when HelpNavigatorSpecified is true. A control whose
            // flag is false gets no HelpNavigator attribute, even though its enum field still
            // holds a value.
            if ((o.HelpNavigatorSpecified == true)) {
                WriteAttribute("HelpNavigator", @"", Write8_stHelpNavigator(o.HelpNavigator));
            }
            WriteAttribute("Bookmark", @"", o.Bookmark);
            WriteAttribute("Status", @"", Write9_stHelpStatus(o.Status));
            // Each non-null event in the array becomes its own DynamicHelpEvent element, written
            // in array order.
            ctHELPCONTROLDynamicHelpEvent[] a = ((ctHELPCONTROLDynamicHelpEvent[])(o.DynamicHelpEvent));
            if ((a != null)) {
                for (int i = 0; (i < a.Length); i++) {
                    Write4_ctHELPCONTROLDynamicHelpEvent("DynamicHelpEvent", "http://Zallevia.Common.HelpSupport.Help", ((ctHELPCONTROLDynamicHelpEvent)(a[i])), false, false);
                }
            }
            if ((o.HelpNavigatorSpecified == true)) {
            }
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Writes a DynamicHelpEvent element that carries only the Event attribute and has no
        /// children.
        /// </summary>
        private void Write4_ctHELPCONTROLDynamicHelpEvent(string n, string ns, ctHELPCONTROLDynamicHelpEvent o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                if ((t == typeof(ctHELPCONTROLDynamicHelpEvent))) {
                }
                else {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if ((needType == true)) WriteXsiType("ctHELPCONTROLDynamicHelpEvent", "http://Zallevia.Common.HelpSupport.Help");
            WriteAttribute("Event", @"", Write5_stHelpEvent(o.Event));
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps each named stHelpEvent member to its own name. A value outside those seven cases,
        /// such as a cast integer 42, is written as its decimal number, here "42".
        /// </summary>
        private string Write5_stHelpEvent(stHelpEvent v) {
            string s = null;
            switch (v) {
                case stHelpEvent.GotFocus:
                    s = @"GotFocus";
                    break;
                case stHelpEvent.Activated:
                    s = @"Activated";
                    break;
                case stHelpEvent.MouseEnterLeave:
                    s = @"MouseEnterLeave";
                    break;
                case stHelpEvent.MouseDown:
                    s = @"MouseDown";
                    break;
                case stHelpEvent.MouseUp:
                    s = @"MouseUp";
                    break;
                case stHelpEvent.MouseHover:
                    s = @"MouseHover";
                    break;
                case stHelpEvent.AfterSelect:
                    s = @"AfterSelect";
                    break;
                default:
                    // Converting to long before ToString covers any underlying enum integer type
                    // without overflow.
                    s = ((long)(v)).ToString();
                    break;
            }
            return s;
        }
        
        /// <summary>
        /// Writes an object whose declared type is only object by switching on its runtime type. A
        /// known class re-enters its writer with needType true, so the element gets an xsi:type,
        /// and a known enum becomes element text tagged with xsi:type. Anything else goes to
        /// WriteTypedPrimitive.
        /// </summary>
        private void Write6_Object(string n, string ns, object o, bool isNullable, bool needType) {
            if ((o == null)) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if ((needType == false)) {
                System.Type t = o.GetType();
                // A plain System.Object instance matches none of the writers and falls through to
                // the empty element at the end of the method.
                if ((t == typeof(object))) {
                }
                else
                if ((t == typeof(PROJECT_HELP))) {
                    Write1_PROJECT_HELP(n, ns, ((PROJECT_HELP)(o)), isNullable, true);
                    return;
                }
                else
                if ((t == typeof(ctHELP))) {
                    Write2_ctHELP(n, ns, ((ctHELP)(o)), isNullable, true);
                    return;
                }
                else
                if ((t == typeof(ctHELPCONTROL))) {
                    Write3_ctHELPCONTROL(n, ns, ((ctHELPCONTROL)(o)), isNullable, true);
                    return;
                }
                else
                if ((t == typeof(ctHELPCONTROLDynamicHelpEvent))) {
                    Write4_ctHELPCONTROLDynamicHelpEvent(n, ns, ((ctHELPCONTROLDynamicHelpEvent)(o)), isNullable, true);
                    return;
                }
                else
                if ((t == typeof(stHelpEvent))) {
                    // Enums are written as text content here rather than as an attribute, because
                    // no enclosing element exists to carry the attribute.
                    Writer.WriteStartElement(n, ns);
                    WriteXsiType("stHelpEvent", "http://Zallevia.Common.HelpSupport.Help");
                    Writer.WriteString(Write5_stHelpEvent(((stHelpEvent)(o))));
                    Writer.WriteEndElement();
                    return;
                }
                else
                if ((t == typeof(stTypeOfHelp))) {
                    Writer.WriteStartElement(n, ns);
                    WriteXsiType("stTypeOfHelp", "http://Zallevia.Common.HelpSupport.Help");
                    Writer.WriteString(Write7_stTypeOfHelp(((stTypeOfHelp)(o))));
                    Writer.WriteEndElement();
                    return;
                }
                else
                if ((t == typeof(stHelpNavigator))) {
                    Writer.WriteStartElement(n, ns);
                    WriteXsiType("stHelpNavigator", "http://Zallevia.Common.HelpSupport.Help");
                    Writer.WriteString(Write8_stHelpNavigator(((stHelpNavigator)(o))));
                    Writer.WriteEndElement();
                    return;
                }
                else
                if ((t == typeof(stHelpStatus))) {
                    Writer.WriteStartElement(n, ns);
                    WriteXsiType("stHelpStatus", "http://Zallevia.Common.HelpSupport.Help");
                    Writer.WriteString(Write9_stHelpStatus(((stHelpStatus)(o))));
                    Writer.WriteEndElement();
                    return;
                }
                else {
                    // Passing true asks the base writer to include the xsi:type of the primitive,
                    // so the value's type survives a round trip.
                    WriteTypedPrimitive(n, ns, o, true);
                    return;
                }
            }
            // This is reached only for a bare object or when needType is true, and it emits an
            // empty element.
            WriteStartElement(n, ns, o);
            WriteEndElement(o);
        }
        
        /// <summary>
        /// Maps stTypeOfHelp members to text. StaticDynamic is written as the single string
        /// "Static|Dynamic" rather than as its member name, so a reader must accept that exact
        /// literal.
        /// </summary>
        private string Write7_stTypeOfHelp(stTypeOfHelp v) {
            string s = null;
            switch (v) {
                case stTypeOfHelp.Static:
                    s = @"Static";
                    break;
                case stTypeOfHelp.Dynamic:
                    s = @"Dynamic";
                    break;
                case stTypeOfHelp.StaticDynamic:
                    s = @"Static|Dynamic";
                    break;
                case stTypeOfHelp.OnClick:
                    s = @"OnClick";
                    break;
                default:
                    s = ((long)(v)).ToString();
                    break;
            }
            return s;
        }
        
        /// <summary>
        /// Only Topic has a name here, so any other stHelpNavigator value is written as its decimal
        /// number.
        /// </summary>
        private string Write8_stHelpNavigator(stHelpNavigator v) {
            string s = null;
            switch (v) {
                case stHelpNavigator.Topic:
                    s = @"Topic";
                    break;
                default:
                    s = ((long)(v)).ToString();
                    break;
            }
            return s;
        }
        
        /// <summary>
        /// Maps the five named stHelpStatus members to their names, and any other value to its
        /// decimal number.
        /// </summary>
        private string Write9_stHelpStatus(stHelpStatus v) {
            string s = null;
            switch (v) {
                case stHelpStatus.New:
                    s = @"New";
                    break;
                case stHelpStatus.HelpOK:
                    s = @"HelpOK";
                    break;
                case stHelpStatus.Tested:
                    s = @"Tested";
                    break;
                case stHelpStatus.Deleted:
                    s = @"Deleted";
                    break;
                case stHelpStatus.DeletedOK:
                    s = @"DeletedOK";
                    break;
                default:
                    s = ((long)(v)).ToString();
                    break;
            }
            return s;
        }
        
        /// <summary>
        /// This override registers no callbacks, because none of the writers here needs them.
        /// </summary>
        protected override void InitCallbacks() {
        }
        
        /// <summary>
        /// Public entry point for serializing a whole document. A null argument writes a nil
        /// PROJECT_HELP root. Any other object is cast to PROJECT_HELP, so an argument of an
        /// unrelated type fails at the cast.
        /// </summary>
        public void Write10_PROJECT_HELP(object o) {
            WriteStartDocument();
            if ((o == null)) {
                WriteNullTagLiteral(@"PROJECT_HELP", @"http://Zallevia.Common.HelpSupport.Help");
                return;
            }
            // Marks the next element as the top-level one, and is called only on the non-null
            // path, just before the root is written.
            TopLevelElement();
            // The root is passed with isNullable true and needType false, so no xsi:type is
            // written and a subclass of PROJECT_HELP throws inside Write1_PROJECT_HELP.
            Write1_PROJECT_HELP(@"PROJECT_HELP", @"http://Zallevia.Common.HelpSupport.Help", ((PROJECT_HELP)(o)), true, false);
        }
    }
}
