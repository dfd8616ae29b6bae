/*
 * Reads help-project XML into a tree of PROJECT_HELP objects, and declares those object types and
 * a serializer that connects them to XmlSerializer. Read11_PROJECT_HELP is the entry point. It
 * checks the root element and calls Read1_PROJECT_HELP, which reads Version and MainHelpFile and
 * collects HELP children through Read2_ctHELP. Read2_ctHELP collects CONTROL children through
 * Read3_ctHELPCONTROL, and that method collects DynamicHelpEvent children through
 * Read4_ctHELPCONTROLDynamicHelpEvent. Enum-typed attribute text is converted by the Read5, Read7,
 * Read8 and Read9 switch methods, which throw on text they do not list. Each name test is a
 * reference comparison against strings that InitIDs adds to the reader's name table, so InitIDs
 * must fill those fields before any Read method runs.
 */
using System;

namespace Zallevia.EditorSDK.HelpSupport {
	using System.Xml.Serialization;



	/// <remarks/>
	public class XmlSerializationReaderPROJECT_HELP : System.Xml.Serialization.XmlSerializationReader {
		/// <remarks/>
		private string id17_Status;

		/// <remarks/>
		private string id6_HELP;

		/// <remarks/>
		private string id14_AddOnInfo;

		/// <remarks/>
		private string id23_stHelpNavigator;

		/// <remarks/>
		private string id22_stTypeOfHelp;

		/// <remarks/>
		private string id7_ctHELP;

		/// <remarks/>
		private string id24_stHelpStatus;

		/// <remarks/>
		private string id11_ctHELPCONTROL;

		/// <remarks/>
		private string id8_ControlContainer;

		/// <remarks/>
		private string id1_PROJECT_HELP;

		/// <remarks/>
		private string id20_Event;

		/// <remarks/>
		private string id3_Version;

		/// <remarks/>
		private string id12_ControlName;

		/// <remarks/>
		private string id16_Bookmark;

		/// <remarks/>
		private string id9_HelpFile;

		/// <remarks/>
		private string id2_httpZalleviaTORNETORPlugInBaseHelpSupport;

		/// <remarks/>
		private string id19_ctHELPCONTROLDynamicHelpEvent;

		/// <remarks/>
		private string id18_DynamicHelpEvent;

		/// <remarks/>
		private string id4_Item;

		/// <remarks/>
		private string id5_MainHelpFile;

		/// <remarks/>
		private string id13_TypeOfHelp;

		/// <remarks/>
		private string id10_CONTROL;

		/// <remarks/>
		private string id15_HelpNavigator;

		/// <remarks/>
		private string id21_stHelpEvent;

		/// <remarks/>
		private Zallevia.EditorSDK.HelpSupport.PROJECT_HELP Read1_PROJECT_HELP(bool isNullable, bool checkType) {
			// Returns null only when nullable reading is requested and ReadNull finds xsi:nil on
			// the element; Read11_PROJECT_HELP passes true here, while the nested Read calls for
			// children pass false.
			if (isNullable && ReadNull()) return null;

			Zallevia.EditorSDK.HelpSupport.PROJECT_HELP o;
			// a1_HELP is a growable buffer and ca1_HELP counts its filled slots; the buffer starts
			// null and can be longer than the count until ShrinkArray trims it.
			Zallevia.EditorSDK.HelpSupport.ctHELP[] a1_HELP = null;
			int ca1_HELP = 0;
			// One flag per attribute slot, with slot 1 for Version and slot 2 for MainHelpFile, so
			// each field is taken from its first match and a later match falls through to
			// UnknownNode.
			bool[] paramsRead = new bool[3];
			if (checkType) {
				// When xsi:type is present it must name exactly PROJECT_HELP in the help
				// namespace, or CreateUnknownTypeException is thrown; without xsi:type the element
				// is read as PROJECT_HELP.
				System.Xml.XmlQualifiedName t = GetXsiType();
				if (t != null) {
					// The (object) casts make these reference comparisons, which hold because the
					// reader's names and the id fields are atomized in the same name table.
					if ((object) t.Name != (object)id1_PROJECT_HELP || (object) t.Namespace != (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport)
						throw CreateUnknownTypeException(t);
				}
			}

			o = new Zallevia.EditorSDK.HelpSupport.PROJECT_HELP();
			// Walks every attribute of the start tag; anything other than the two known attributes
			// and xmlns declarations is passed to UnknownNode.
			while (Reader.MoveToNextAttribute()) {
				if (!paramsRead[1] && ((object) Reader.LocalName == (object)id3_Version && (object) Reader.NamespaceURI == (object)id4_Item)) {
					o.Version = Reader.Value;
					paramsRead[1] = true;
				}
				else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id5_MainHelpFile && (object) Reader.NamespaceURI == (object)id4_Item)) {
					o.MainHelpFile = Reader.Value;
					paramsRead[2] = true;
				}
				else if (!IsXmlnsAttribute(Reader.Name)) {
					UnknownNode((object)o);
				}
			}
			// Returns from the last attribute to the element node, so that IsEmptyElement and
			// ReadStartElement act on the element itself.
			Reader.MoveToElement();
			// A self-closing PROJECT_HELP element has no end tag, so it is skipped and the method
			// returns before ReadStartElement; ShrinkArray still runs, so HELP is set from the
			// untouched buffer.
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				o.HELP = (Zallevia.EditorSDK.HelpSupport.ctHELP[])ShrinkArray(a1_HELP, ca1_HELP, typeof(Zallevia.EditorSDK.HelpSupport.ctHELP), true);
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			// Loops over child nodes until the closing tag; the MoveToContent at the end of each
			// pass skips whitespace, comments and processing instructions, so each test sees the
			// next content node.
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement) {
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					// Only HELP elements in the help namespace become ctHELP entries; a HELP
					// element in another namespace, or any other element, goes to UnknownNode.
					if ((object) Reader.LocalName == (object)id6_HELP && (object) Reader.NamespaceURI == (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport) {
						// EnsureArrayIndex returns a buffer with room at index ca1_HELP,
						// reallocating when it is full; for example, three HELP children leave
						// ca1_HELP at 3 after the loop.
						a1_HELP = (Zallevia.EditorSDK.HelpSupport.ctHELP[])EnsureArrayIndex(a1_HELP, ca1_HELP, typeof(Zallevia.EditorSDK.HelpSupport.ctHELP));a1_HELP[ca1_HELP++] = Read2_ctHELP(false, true);
					}
					else {
						UnknownNode((object)o);
					}
				}
				else {
					// Text or CDATA directly inside PROJECT_HELP has no field in the model and is
					// reported as unknown.
					UnknownNode((object)o);
				}
				Reader.MoveToContent();
			}
			// Trims the buffer to ca1_HELP entries; for example, a buffer of length 4 holding 3
			// ctHELP objects becomes a 3-element array.
			o.HELP = (Zallevia.EditorSDK.HelpSupport.ctHELP[])ShrinkArray(a1_HELP, ca1_HELP, typeof(Zallevia.EditorSDK.HelpSupport.ctHELP), true);
			// Consumes the closing tag, so the reader is left after this element for the caller.
			ReadEndElement();
			return o;
		}

		/// <remarks/>
		private Zallevia.EditorSDK.HelpSupport.ctHELP Read2_ctHELP(bool isNullable, bool checkType) {
			// Called from Read1_PROJECT_HELP with isNullable false, so this null check does not
			// apply on that path.
			if (isNullable && ReadNull()) return null;

			Zallevia.EditorSDK.HelpSupport.ctHELP o;
			Zallevia.EditorSDK.HelpSupport.ctHELPCONTROL[] a1_CONTROL = null;
			int ca1_CONTROL = 0;
			// Slot 1 guards ControlContainer and slot 2 guards HelpFile, with the same first-match
			// rule as in Read1_PROJECT_HELP.
			bool[] paramsRead = new bool[3];
			if (checkType) {
				System.Xml.XmlQualifiedName t = GetXsiType();
				if (t != null) {
					// An xsi:type naming any type other than ctHELP throws, so a derived or
					// mistyped element aborts the whole read.
					if ((object) t.Name != (object)id7_ctHELP || (object) t.Namespace != (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport)
						throw CreateUnknownTypeException(t);
				}
			}

			o = new Zallevia.EditorSDK.HelpSupport.ctHELP();
			while (Reader.MoveToNextAttribute()) {
				if (!paramsRead[1] && ((object) Reader.LocalName == (object)id8_ControlContainer && (object) Reader.NamespaceURI == (object)id4_Item)) {
					o.ControlContainer = Reader.Value;
					paramsRead[1] = true;
				}
				else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id9_HelpFile && (object) Reader.NamespaceURI == (object)id4_Item)) {
					o.HelpFile = Reader.Value;
					paramsRead[2] = true;
				}
				else if (!IsXmlnsAttribute(Reader.Name)) {
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			// An empty ctHELP element returns here after ShrinkArray has set CONTROL from the
			// untouched buffer.
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				o.CONTROL = (Zallevia.EditorSDK.HelpSupport.ctHELPCONTROL[])ShrinkArray(a1_CONTROL, ca1_CONTROL, typeof(Zallevia.EditorSDK.HelpSupport.ctHELPCONTROL), true);
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement) {
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					// Only CONTROL elements in the help namespace are kept; every other child node
					// is reported to UnknownNode.
					if ((object) Reader.LocalName == (object)id10_CONTROL && (object) Reader.NamespaceURI == (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport) {
						// Each CONTROL child is read in full by Read3_ctHELPCONTROL before the
						// loop moves on, so the order in the array matches document order.
						a1_CONTROL = (Zallevia.EditorSDK.HelpSupport.ctHELPCONTROL[])EnsureArrayIndex(a1_CONTROL, ca1_CONTROL, typeof(Zallevia.EditorSDK.HelpSupport.ctHELPCONTROL));a1_CONTROL[ca1_CONTROL++] = Read3_ctHELPCONTROL(false, true);
					}
					else {
						UnknownNode((object)o);
					}
				}
				else {
					UnknownNode((object)o);
				}
				Reader.MoveToContent();
			}
			// Trims the CONTROL buffer to the number of children actually read.
			o.CONTROL = (Zallevia.EditorSDK.HelpSupport.ctHELPCONTROL[])ShrinkArray(a1_CONTROL, ca1_CONTROL, typeof(Zallevia.EditorSDK.HelpSupport.ctHELPCONTROL), true);
			ReadEndElement();
			return o;
		}

		/// <remarks/>
		private Zallevia.EditorSDK.HelpSupport.ctHELPCONTROL Read3_ctHELPCONTROL(bool isNullable, bool checkType) {
			if (isNullable && ReadNull()) return null;

			Zallevia.EditorSDK.HelpSupport.ctHELPCONTROL o;
			Zallevia.EditorSDK.HelpSupport.ctHELPCONTROLDynamicHelpEvent[] a1_DynamicHelpEvent = null;
			int ca1_DynamicHelpEvent = 0;
			// Slots 1 to 6 guard ControlName, TypeOfHelp, AddOnInfo, HelpNavigator, Bookmark and
			// Status, in the order of the branches below.
			bool[] paramsRead = new bool[7];
			if (checkType) {
				System.Xml.XmlQualifiedName t = GetXsiType();
				if (t != null) {
					if ((object) t.Name != (object)id11_ctHELPCONTROL || (object) t.Namespace != (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport)
						throw CreateUnknownTypeException(t);
				}
			}

			o = new Zallevia.EditorSDK.HelpSupport.ctHELPCONTROL();
			while (Reader.MoveToNextAttribute()) {
				if (!paramsRead[1] && ((object) Reader.LocalName == (object)id12_ControlName && (object) Reader.NamespaceURI == (object)id4_Item)) {
					o.ControlName = Reader.Value;
					paramsRead[1] = true;
				}
				else if (!paramsRead[2] && ((object) Reader.LocalName == (object)id13_TypeOfHelp && (object) Reader.NamespaceURI == (object)id4_Item)) {
					// Attribute text is converted by exact match; an unknown value throws from
					// Read7_stTypeOfHelp and ends the whole deserialization.
					o.TypeOfHelp = Read7_stTypeOfHelp(Reader.Value);
					paramsRead[2] = true;
				}
				else if (!paramsRead[3] && ((object) Reader.LocalName == (object)id14_AddOnInfo && (object) Reader.NamespaceURI == (object)id4_Item)) {
					o.AddOnInfo = Reader.Value;
					paramsRead[3] = true;
				}
				else if (!paramsRead[4] && ((object) Reader.LocalName == (object)id15_HelpNavigator && (object) Reader.NamespaceURI == (object)id4_Item)) {
					// HelpNavigatorSpecified is set only in this branch, so an element without a
					// HelpNavigator attribute leaves it false and HelpNavigator at its default;
					// TypeOfHelp and Status have no such flag and simply keep their defaults when
					// absent.
					o.HelpNavigator = Read8_stHelpNavigator(Reader.Value);
					paramsRead[4] = true;
					o.HelpNavigatorSpecified = true;
				}
				else if (!paramsRead[5] && ((object) Reader.LocalName == (object)id16_Bookmark && (object) Reader.NamespaceURI == (object)id4_Item)) {
					o.Bookmark = Reader.Value;
					paramsRead[5] = true;
				}
				else if (!paramsRead[6] && ((object) Reader.LocalName == (object)id17_Status && (object) Reader.NamespaceURI == (object)id4_Item)) {
					// For example, Status="Tested" becomes stHelpStatus.Tested, while any value
					// not listed in Read9_stHelpStatus throws.
					o.Status = Read9_stHelpStatus(Reader.Value);
					paramsRead[6] = true;
				}
				else if (!IsXmlnsAttribute(Reader.Name)) {
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			// An empty CONTROL element returns with DynamicHelpEvent set from the untouched
			// buffer.
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				o.DynamicHelpEvent = (Zallevia.EditorSDK.HelpSupport.ctHELPCONTROLDynamicHelpEvent[])ShrinkArray(a1_DynamicHelpEvent, ca1_DynamicHelpEvent, typeof(Zallevia.EditorSDK.HelpSupport.ctHELPCONTROLDynamicHelpEvent), true);
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement) {
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					// DynamicHelpEvent children in the help namespace are collected; other
					// children go to UnknownNode.
					if ((object) Reader.LocalName == (object)id18_DynamicHelpEvent && (object) Reader.NamespaceURI == (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport) {
						// Each event element is read by Read4_ctHELPCONTROLDynamicHelpEvent and
						// appended at index ca1_DynamicHelpEvent before the count is increased.
						a1_DynamicHelpEvent = (Zallevia.EditorSDK.HelpSupport.ctHELPCONTROLDynamicHelpEvent[])EnsureArrayIndex(a1_DynamicHelpEvent, ca1_DynamicHelpEvent, typeof(Zallevia.EditorSDK.HelpSupport.ctHELPCONTROLDynamicHelpEvent));a1_DynamicHelpEvent[ca1_DynamicHelpEvent++] = Read4_ctHELPCONTROLDynamicHelpEvent(false, true);
					}
					else {
						UnknownNode((object)o);
					}
				}
				else {
					UnknownNode((object)o);
				}
				Reader.MoveToContent();
			}
			o.DynamicHelpEvent = (Zallevia.EditorSDK.HelpSupport.ctHELPCONTROLDynamicHelpEvent[])ShrinkArray(a1_DynamicHelpEvent, ca1_DynamicHelpEvent, typeof(Zallevia.EditorSDK.HelpSupport.ctHELPCONTROLDynamicHelpEvent), true);
			ReadEndElement();
			return o;
		}

		/// <remarks/>
		private Zallevia.EditorSDK.HelpSupport.ctHELPCONTROLDynamicHelpEvent Read4_ctHELPCONTROLDynamicHelpEvent(bool isNullable, bool checkType) {
			if (isNullable && ReadNull()) return null;

			Zallevia.EditorSDK.HelpSupport.ctHELPCONTROLDynamicHelpEvent o;
			// A single slot guards the Event attribute, the only field of this type.
			bool[] paramsRead = new bool[1];
			if (checkType) {
				System.Xml.XmlQualifiedName t = GetXsiType();
				if (t != null) {
					if ((object) t.Name != (object)id19_ctHELPCONTROLDynamicHelpEvent || (object) t.Namespace != (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport)
						throw CreateUnknownTypeException(t);
				}
			}

			o = new Zallevia.EditorSDK.HelpSupport.ctHELPCONTROLDynamicHelpEvent();
			while (Reader.MoveToNextAttribute()) {
				if (!paramsRead[0] && ((object) Reader.LocalName == (object)id20_Event && (object) Reader.NamespaceURI == (object)id4_Item)) {
					// For example, Event="MouseDown" gives stHelpEvent.MouseDown; a name not
					// listed in Read5_stHelpEvent throws.
					o.Event = Read5_stHelpEvent(Reader.Value);
					paramsRead[0] = true;
				}
				else if (!IsXmlnsAttribute(Reader.Name)) {
					UnknownNode((object)o);
				}
			}
			Reader.MoveToElement();
			// An empty event element returns here; it has no array to trim.
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			// This type has no child fields, so every child node, element or not, is reported to
			// UnknownNode until the closing tag.
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement) {
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					UnknownNode((object)o);
				}
				else {
					UnknownNode((object)o);
				}
				Reader.MoveToContent();
			}
			ReadEndElement();
			return o;
		}

		/// <remarks/>
		private Zallevia.EditorSDK.HelpSupport.stHelpEvent Read5_stHelpEvent(string s) {
			// The match is case-sensitive and covers the whole string, so "gotfocus" or "
			// GotFocus" throws through CreateUnknownConstantException.
			switch (s) {
				case @"GotFocus": return Zallevia.EditorSDK.HelpSupport.stHelpEvent.GotFocus;
				case @"Activated": return Zallevia.EditorSDK.HelpSupport.stHelpEvent.Activated;
				case @"MouseEnterLeave": return Zallevia.EditorSDK.HelpSupport.stHelpEvent.MouseEnterLeave;
				case @"MouseDown": return Zallevia.EditorSDK.HelpSupport.stHelpEvent.MouseDown;
				case @"MouseUp": return Zallevia.EditorSDK.HelpSupport.stHelpEvent.MouseUp;
				case @"MouseHover": return Zallevia.EditorSDK.HelpSupport.stHelpEvent.MouseHover;
				case @"AfterSelect": return Zallevia.EditorSDK.HelpSupport.stHelpEvent.AfterSelect;
				case @"Enter": return Zallevia.EditorSDK.HelpSupport.stHelpEvent.Enter;
				default: throw CreateUnknownConstantException(s, typeof(Zallevia.EditorSDK.HelpSupport.stHelpEvent));
			}
		}

		/// <remarks/>
		private object Read6_Object(bool isNullable, bool checkType) {
			// Dispatches on xsi:type to the matching Read method, or reads a primitive, when the
			// declared type is only object.
			if (isNullable && ReadNull()) return null;

			object o;
			bool[] paramsRead = new bool[0];
			if (checkType) {
				System.Xml.XmlQualifiedName t = GetXsiType();
				// Without an xsi:type the content is read as the schema anyType primitive.
				if (t == null) {
					return ReadTypedPrimitive(new System.Xml.XmlQualifiedName("anyType", "http://www.w3.org/2001/XMLSchema"));
				}
				else if ((object) t.Name == (object)id1_PROJECT_HELP && (object) t.Namespace == (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport)
					return Read1_PROJECT_HELP(isNullable, false);
				else if ((object) t.Name == (object)id7_ctHELP && (object) t.Namespace == (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport)
					return Read2_ctHELP(isNullable, false);
				else if ((object) t.Name == (object)id11_ctHELPCONTROL && (object) t.Namespace == (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport)
					return Read3_ctHELPCONTROL(isNullable, false);
				else if ((object) t.Name == (object)id19_ctHELPCONTROLDynamicHelpEvent && (object) t.Namespace == (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport)
					return Read4_ctHELPCONTROLDynamicHelpEvent(isNullable, false);
				else if ((object) t.Name == (object)id21_stHelpEvent && (object) t.Namespace == (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport) {
					// For an enum type the element's text is read and converted, and the end tag
					// is consumed; the result is returned as a boxed enum value.
					Reader.ReadStartElement();
					object e = Read5_stHelpEvent(Reader.ReadString());
					ReadEndElement();
					return e;
				}
				else if ((object) t.Name == (object)id22_stTypeOfHelp && (object) t.Namespace == (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport) {
					Reader.ReadStartElement();
					object m = Read7_stTypeOfHelp(Reader.ReadString());
					ReadEndElement();
					return m;
				}
				else if ((object) t.Name == (object)id23_stHelpNavigator && (object) t.Namespace == (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport) {
					Reader.ReadStartElement();
					object i = Read8_stHelpNavigator(Reader.ReadString());
					ReadEndElement();
					return i;
				}
				else if ((object) t.Name == (object)id24_stHelpStatus && (object) t.Namespace == (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport) {
					Reader.ReadStartElement();
					object k = Read9_stHelpStatus(Reader.ReadString());
					ReadEndElement();
					return k;
				}
				else {
					// Any other xsi:type, for example a built-in schema type, is left to
					// ReadTypedPrimitive.
					return ReadTypedPrimitive(t);
				}
			}

			// With checkType false a bare object is returned, and all of its attributes and
			// children are reported to UnknownNode.
			o = new object();
			while (Reader.MoveToNextAttribute()) {
				if (!IsXmlnsAttribute(Reader.Name)) {
					UnknownNode(o);
				}
			}
			Reader.MoveToElement();
			if (Reader.IsEmptyElement) {
				Reader.Skip();
				return o;
			}
			Reader.ReadStartElement();
			Reader.MoveToContent();
			while (Reader.NodeType != System.Xml.XmlNodeType.EndElement) {
				if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
					UnknownNode(o);
				}
				else {
					UnknownNode(o);
				}
				Reader.MoveToContent();
			}
			ReadEndElement();
			return o;
		}

		/// <remarks/>
		private Zallevia.EditorSDK.HelpSupport.stTypeOfHelp Read7_stTypeOfHelp(string s) {
			// "Static|Dynamic" maps to StaticDynamic as one literal; "Dynamic|Static" does not
			// match any case and throws, because the switch compares whole strings.
			switch (s) {
				case @"Static": return Zallevia.EditorSDK.HelpSupport.stTypeOfHelp.Static;
				case @"Dynamic": return Zallevia.EditorSDK.HelpSupport.stTypeOfHelp.Dynamic;
				case @"Static|Dynamic": return Zallevia.EditorSDK.HelpSupport.stTypeOfHelp.StaticDynamic;
				case @"OnClick": return Zallevia.EditorSDK.HelpSupport.stTypeOfHelp.OnClick;
				default: throw CreateUnknownConstantException(s, typeof(Zallevia.EditorSDK.HelpSupport.stTypeOfHelp));
			}
		}

		/// <remarks/>
		private Zallevia.EditorSDK.HelpSupport.stHelpNavigator Read8_stHelpNavigator(string s) {
			// "Topic" is the only value accepted; any other text throws.
			switch (s) {
				case @"Topic": return Zallevia.EditorSDK.HelpSupport.stHelpNavigator.Topic;
				default: throw CreateUnknownConstantException(s, typeof(Zallevia.EditorSDK.HelpSupport.stHelpNavigator));
			}
		}

		/// <remarks/>
		private Zallevia.EditorSDK.HelpSupport.stHelpStatus Read9_stHelpStatus(string s) {
			// Five names are accepted, each mapping to the enum member of the same name; anything
			// else throws.
			switch (s) {
				case @"New": return Zallevia.EditorSDK.HelpSupport.stHelpStatus.New;
				case @"HelpOK": return Zallevia.EditorSDK.HelpSupport.stHelpStatus.HelpOK;
				case @"Tested": return Zallevia.EditorSDK.HelpSupport.stHelpStatus.Tested;
				case @"Deleted": return Zallevia.EditorSDK.HelpSupport.stHelpStatus.Deleted;
				case @"DeletedOK": return Zallevia.EditorSDK.HelpSupport.stHelpStatus.DeletedOK;
				default: throw CreateUnknownConstantException(s, typeof(Zallevia.EditorSDK.HelpSupport.stHelpStatus));
			}
		}

		/// <remarks/>
		protected override void InitCallbacks() {
		}

		/// <remarks/>
		public object Read11_PROJECT_HELP() {
			// Stays null when no root element is found, so the caller can receive null without an
			// exception.
			object o = null;
			// Skips the XML declaration, whitespace and comments, so the check below sees the root
			// node.
			Reader.MoveToContent();
			if (Reader.NodeType == System.Xml.XmlNodeType.Element) {
				// The root is read with isNullable and checkType both true, so a root marked
				// xsi:nil yields null and its xsi:type is checked.
				if ((object) Reader.LocalName == (object)id1_PROJECT_HELP && (object) Reader.NamespaceURI == (object)id2_httpZalleviaTORNETORPlugInBaseHelpSupport) {
					o = Read1_PROJECT_HELP(true, true);
				}
				else {
					// A root element with another name or namespace throws instead of returning
					// null.
					throw CreateUnknownNodeException();
				}
			}
			else {
				// If the reader is not on an element, for example at the end of input, the node is
				// reported with no target object and null is returned.
				UnknownNode(null);
			}
			return (object)o;
		}

		/// <remarks/>
		protected override void InitIDs() {
			// NameTable.Add returns the stored instance for a string, adding it first if needed;
			// these fields must be the same instances the reader returns for LocalName and
			// NamespaceURI, or every reference comparison fails and known nodes are treated as
			// unknown.
			id17_Status = Reader.NameTable.Add(@"Status");
			id6_HELP = Reader.NameTable.Add(@"HELP");
			id14_AddOnInfo = Reader.NameTable.Add(@"AddOnInfo");
			id23_stHelpNavigator = Reader.NameTable.Add(@"stHelpNavigator");
			id22_stTypeOfHelp = Reader.NameTable.Add(@"stTypeOfHelp");
			id7_ctHELP = Reader.NameTable.Add(@"ctHELP");
			id24_stHelpStatus = Reader.NameTable.Add(@"stHelpStatus");
			id11_ctHELPCONTROL = Reader.NameTable.Add(@"ctHELPCONTROL");
			id8_ControlContainer = Reader.NameTable.Add(@"ControlContainer");
			id1_PROJECT_HELP = Reader.NameTable.Add(@"PROJECT_HELP");
			id20_Event = Reader.NameTable.Add(@"Event");
			id3_Version = Reader.NameTable.Add(@"Version");
			id12_ControlName = Reader.NameTable.Add(@"ControlName");
			id16_Bookmark = Reader.NameTable.Add(@"Bookmark");
			id9_HelpFile = Reader.NameTable.Add(@"HelpFile");
			// The namespace URI is added as well because NamespaceURI is also compared by
			// reference.
			id2_httpZalleviaTORNETORPlugInBaseHelpSupport = Reader.NameTable.Add(@"http://Zallevia.TORNETOR.PlugInBase.HelpSupport");
			id19_ctHELPCONTROLDynamicHelpEvent = Reader.NameTable.Add(@"ctHELPCONTROLDynamicHelpEvent");
			id18_DynamicHelpEvent = Reader.NameTable.Add(@"DynamicHelpEvent");
			id4_Item = Reader.NameTable.Add(@"");
			id5_MainHelpFile = Reader.NameTable.Add(@"MainHelpFile");
			id13_TypeOfHelp = Reader.NameTable.Add(@"TypeOfHelp");
			id10_CONTROL = Reader.NameTable.Add(@"CONTROL");
			id15_HelpNavigator = Reader.NameTable.Add(@"HelpNavigator");
			id21_stHelpEvent = Reader.NameTable.Add(@"stHelpEvent");
		}
	}

	/// <remarks/>
	public class PROJECT_HELPSerializer : System.Xml.Serialization.XmlSerializer {
		/// <remarks/>
		protected override System.Xml.Serialization.XmlSerializationReader CreateReader() {
			// Deserialize below casts the reader back to this type, so CreateReader and
			// Deserialize must keep using the same class.
			return new XmlSerializationReaderPROJECT_HELP();
		}

		/// <remarks/>
		protected override System.Xml.Serialization.XmlSerializationWriter CreateWriter() {
			// Serialize casts the writer it receives to this type, so CreateWriter and Serialize
			// must stay paired.
			return new XmlSerializationWriterPROJECT_HELP();
		}

		/// <remarks/>
		public override Boolean CanDeserialize(System.Xml.XmlReader xmlReader) {
			// Accepts only a document whose root is PROJECT_HELP in the help-support namespace.
			return xmlReader.IsStartElement(@"PROJECT_HELP", @"http://Zallevia.TORNETOR.PlugInBase.HelpSupport");
		}

		/// <remarks/>
		protected override void Serialize(object objectToSerialize, System.Xml.Serialization.XmlSerializationWriter writer) {
			((XmlSerializationWriterPROJECT_HELP)writer).Write10_PROJECT_HELP(objectToSerialize);
		}

		/// <remarks/>
		protected override object Deserialize(System.Xml.Serialization.XmlSerializationReader reader) {
			// Hands off to Read11_PROJECT_HELP, which returns a PROJECT_HELP or null, as object.
			return ((XmlSerializationReaderPROJECT_HELP)reader).Read11_PROJECT_HELP();
		}
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.TORNETOR.PlugInBase.HelpSupport")]
	[System.Xml.Serialization.XmlRootAttribute(IsNullable=true, Namespace="http://Zallevia.TORNETOR.PlugInBase.HelpSupport")]
	public class PROJECT_HELP {
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("HELP")]
		public ctHELP[] HELP;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Version;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string MainHelpFile;
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.TORNETOR.PlugInBase.HelpSupport")]
	public class ctHELP {
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("CONTROL")]
		public ctHELPCONTROL[] CONTROL;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ControlContainer;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string HelpFile;
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.TORNETOR.PlugInBase.HelpSupport")]
	public class ctHELPCONTROL {
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("DynamicHelpEvent")]
		public ctHELPCONTROLDynamicHelpEvent[] DynamicHelpEvent;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string ControlName;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public stTypeOfHelp TypeOfHelp;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string AddOnInfo;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public stHelpNavigator HelpNavigator;

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool HelpNavigatorSpecified;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Bookmark;

		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public stHelpStatus Status;
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://Zallevia.TORNETOR.PlugInBase.HelpSupport")]
	public class ctHELPCONTROLDynamicHelpEvent {
		/// <remarks/>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public stHelpEvent Event;
	}
}
