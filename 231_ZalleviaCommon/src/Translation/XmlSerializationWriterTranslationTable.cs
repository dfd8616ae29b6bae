using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace Zallevia.Common.Translation {
    public class XmlSerializationWriterTranslationTable : System.Xml.Serialization.XmlSerializationWriter {

        /// <summary>
        /// The n and ns arguments give the element name and namespace. For a null table, a nil
        /// element is written only when isNullable is true; otherwise nothing is written.
        /// </summary>
        private void Write1_ctTranslationTable(string n, string ns, ctTranslationTable o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            // Without a requested xsi:type, only the exact class is accepted. An instance of a
            // subclass throws, because no writer here handles derived types.
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(ctTranslationTable)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctTranslationTable", "http://Zallevia.Common.Translation");
            WriteAttribute("Version", @"", ((string)o.Version));
            // Esc is written only when EscSpecified is true. A table with Esc set to false but not
            // specified therefore carries no Esc attribute.
            if (o.EscSpecified) {
                WriteAttribute("Esc", @"", System.Xml.XmlConvert.ToString((bool)o.Esc));
            }
            // A null array writes no Language elements. Entries are passed with isNullable false,
            // so a null entry in the array is skipped without leaving a tag.
            ctLanguage[] a1 = ((ctLanguage[])o.Language);
            if (a1 != null) {
                for (int i = 0; i < ((System.Array)a1).Length; i++) {
                    Write2_ctLanguage("Language", "http://Zallevia.Common.Translation", ((ctLanguage)a1[i]), false, false);
                }
            }
            // Items are written after all languages, so the output always lists every Language
            // element before any Item element.
            ctTranslationItem[] a3 = ((ctTranslationItem[])o.Item);
            if (a3 != null) {
                for (int i = 0; i < ((System.Array)a3).Length; i++) {
                    Write4_ctTranslationItem("Item", "http://Zallevia.Common.Translation", ((ctTranslationItem)a3[i]), false, false);
                }
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes ID and Description as attributes of an element that has no children.
        /// </summary>
        private void Write2_ctLanguage(string n, string ns, ctLanguage o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(ctLanguage)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctLanguage", "http://Zallevia.Common.Translation");
            WriteAttribute("ID", @"", ((string)o.ID));
            WriteAttribute("Description", @"", ((string)o.Description));
            WriteEndElement(o);
        }

        /// <summary>
        /// When no xsi:type is requested, this dispatches on the runtime type. Known classes go to
        /// their own writer with needType true, so the concrete type is recorded as xsi:type. A
        /// plain object falls through to an empty element. Any other type goes to
        /// WriteTypedPrimitive. When needType is already true, dispatch is skipped and only an
        /// empty element is written.
        /// </summary>
        private void Write3_Object(string n, string ns, object o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t == typeof(object)) {
                }
                else if (t == typeof(ctTranslationTable)) {
                    Write1_ctTranslationTable(n, ns, ((ctTranslationTable)o), isNullable, true);
                    return;
                }
                else if (t == typeof(ctTranslationItem)) {
                    Write4_ctTranslationItem(n, ns, ((ctTranslationItem)o), isNullable, true);
                    return;
                }
                else if (t == typeof(ctParameter)) {
                    Write6_ctParameter(n, ns, ((ctParameter)o), isNullable, true);
                    return;
                }
                else if (t == typeof(ctTranslation)) {
                    Write5_ctTranslation(n, ns, ((ctTranslation)o), isNullable, true);
                    return;
                }
                else if (t == typeof(ctLanguage)) {
                    Write2_ctLanguage(n, ns, ((ctLanguage)o), isNullable, true);
                    return;
                }
                else {
                    WriteTypedPrimitive(n, ns, o, true);
                    return;
                }
            }
            WriteStartElement(n, ns, o);
            WriteEndElement(o);
        }

        /// <summary>
        /// The ID attribute is always written, and Esc follows the same Specified rule as on the
        /// table. Child elements appear in a fixed order: all Translation elements, then all
        /// Parameter elements, with null arrays or entries producing nothing.
        /// </summary>
        private void Write4_ctTranslationItem(string n, string ns, ctTranslationItem o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(ctTranslationItem)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctTranslationItem", "http://Zallevia.Common.Translation");
            WriteAttribute("ID", @"", ((string)o.ID));
            if (o.EscSpecified) {
                WriteAttribute("Esc", @"", System.Xml.XmlConvert.ToString((bool)o.Esc));
            }
            ctTranslation[] a1 = ((ctTranslation[])o.Translation);
            if (a1 != null) {
                for (int i = 0; i < ((System.Array)a1).Length; i++) {
                    Write5_ctTranslation("Translation", "http://Zallevia.Common.Translation", ((ctTranslation)a1[i]), false, false);
                }
            }
            ctParameter[] a3 = ((ctParameter[])o.Parameter);
            if (a3 != null) {
                for (int i = 0; i < ((System.Array)a3).Length; i++) {
                    Write6_ctParameter("Parameter", "http://Zallevia.Common.Translation", ((ctParameter)a3[i]), false, false);
                }
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Writes the Language and Content strings as attributes of an element that has no
        /// children.
        /// </summary>
        private void Write5_ctTranslation(string n, string ns, ctTranslation o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(ctTranslation)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctTranslation", "http://Zallevia.Common.Translation");
            WriteAttribute("Language", @"", ((string)o.Language));
            WriteAttribute("Content", @"", ((string)o.Content));
            WriteEndElement(o);
        }

        private void Write6_ctParameter(string n, string ns, ctParameter o, bool isNullable, bool needType) {
            if ((object)o == null) {
                if (isNullable) WriteNullTagLiteral(n, ns);
                return;
            }
            if (!needType) {
                System.Type t = o.GetType();
                if (t != typeof(ctParameter)) {
                    throw CreateUnknownTypeException(o);
                }
            }
            WriteStartElement(n, ns, o);
            if (needType) WriteXsiType("ctParameter", "http://Zallevia.Common.Translation");
            // Index is always written, converted with XmlConvert; for example, an Index of 3
            // becomes "3".
            WriteAttribute("Index", @"", System.Xml.XmlConvert.ToString((int)o.Index));
            WriteAttribute("Ref", @"", ((string)o.Ref));
            WriteAttribute("Format", @"", ((string)o.Format));
            // Translate appears only when TranslateSpecified is true, so a false value that is not
            // flagged as specified is left out.
            if (o.TranslateSpecified) {
                WriteAttribute("Translate", @"", System.Xml.XmlConvert.ToString((bool)o.Translate));
            }
            WriteEndElement(o);
        }

        /// <summary>
        /// Registers no callbacks; every type is written by the methods in this class.
        /// </summary>
        protected override void InitCallbacks() {
        }

        /// <summary>
        /// WriteStartDocument runs before anything else. A null root still produces a nil
        /// TranslationTable element, so the output always has a root.
        /// </summary>
        public void Write7_TranslationTable(object o) {
            WriteStartDocument();
            if (o == null) {
                WriteNullTagLiteral("TranslationTable", "http://Zallevia.Common.Translation");
                return;
            }
            // Marks the next element as the top-level element before the root is written.
            TopLevelElement();
            // The cast throws if o is not a ctTranslationTable. The root is nullable and needs no
            // xsi:type, so passing a subclass instance throws in Write1_ctTranslationTable.
            Write1_ctTranslationTable("TranslationTable", "http://Zallevia.Common.Translation", ((ctTranslationTable)o), true, false);
        }
    }
}
