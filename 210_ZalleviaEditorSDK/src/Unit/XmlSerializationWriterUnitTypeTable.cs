/*
 * Writes a ctUnitTypeTable object graph as XML in the unit namespace by extending
 * XmlSerializationWriter. Write6_UnitTypeTable is the entry point: it starts the document and
 * calls Write1. Write1 walks Items and passes each entry to Write4 for a UnitType element or to
 * Write2 for a UnitTypeRef element. Write4 in turn writes each unit item through Write5. Write3
 * routes a value whose static type is object to the matching writer, which then adds an xsi:type.
 */
namespace Zallevia.EditorSDK.Unit
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Xml.Schema;

	public class XmlSerializationWriterUnitTypeTable : System.Xml.Serialization.XmlSerializationWriter {

		void Write1_ctUnitTypeTable(string n, string ns, ctUnitTypeTable o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// Without an xsi:type, the runtime type must be exactly ctUnitTypeTable; a subclass is
			// rejected through CreateUnknownTypeException.
			if (!needType) {
				System.Type type = o.GetType();
				if (type != typeof(ctUnitTypeTable)) {
					throw CreateUnknownTypeException(o);
				}
			}
			WriteStartElement(n, ns, o);
			if (needType) WriteXsiType("ctUnitTypeTable", "http://Zallevia.TORNETOR.PlugInBase.Unit");
			// Entries are written in array order as UnitType or UnitTypeRef elements. A null entry
			// is skipped, and any other type throws.
			object[] a = (object[])o.Items;
			if (a != null) {
				for (int i = 0; i < a.Length; i++) {
					object ai = (object)a[i];
					if (ai is ctUnitType) {
						Write4_ctUnitType("UnitType", "http://Zallevia.TORNETOR.PlugInBase.Unit", (ctUnitType)ai, false, false);
					}
					else if (ai is ctUnitTypeRef) {
						Write2_ctUnitTypeRef("UnitTypeRef", "http://Zallevia.TORNETOR.PlugInBase.Unit", (ctUnitTypeRef)ai, false, false);
					}
					else {
						if ((object)(ai) != null) {
							throw CreateUnknownTypeException(ai);
						}
					}
				}
			}
			WriteEndElement(o);
		}

		void Write2_ctUnitTypeRef(string n, string ns, ctUnitTypeRef o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type type = o.GetType();
				if (type != typeof(ctUnitTypeRef)) {
					throw CreateUnknownTypeException(o);
				}
			}
			// The reference is written as four unqualified string attributes with no child
			// content.
			WriteStartElement(n, ns, o);
			if (needType) WriteXsiType("ctUnitTypeRef", "http://Zallevia.TORNETOR.PlugInBase.Unit");
			WriteAttribute("Type", "", (System.String)o.Type);
			WriteAttribute("Name", "", (System.String)o.Name);
			WriteAttribute("IndexExpression", "", (System.String)o.IndexExpression);
			WriteAttribute("FactorVar", "", (System.String)o.FactorVar);
			WriteEndElement(o);
		}

		void Write3_Object(string n, string ns, object o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			// When needType is false, the runtime type chooses the writer, and each writer is
			// called with needType true so that it emits an xsi:type. A plain System.Object falls
			// through to an empty element, and any other type is written as a typed primitive.
			if (!needType) {
				System.Type type = o.GetType();
				if (type == typeof(System.Object)) {
				}
				else if (type == typeof(ctUnitTypeTable)) {
					Write1_ctUnitTypeTable(n, ns, (ctUnitTypeTable)o, isNullable, true);
					return;
				}
				else if (type == typeof(ctUnitType)) {
					Write4_ctUnitType(n, ns, (ctUnitType)o, isNullable, true);
					return;
				}
				else if (type == typeof(ctUnitItem)) {
					Write5_ctUnitItem(n, ns, (ctUnitItem)o, isNullable, true);
					return;
				}
				else if (type == typeof(ctUnitTypeRef)) {
					Write2_ctUnitTypeRef(n, ns, (ctUnitTypeRef)o, isNullable, true);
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

		void Write4_ctUnitType(string n, string ns, ctUnitType o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type type = o.GetType();
				if (type != typeof(ctUnitType)) {
					throw CreateUnknownTypeException(o);
				}
			}
			WriteStartElement(n, ns, o);
			if (needType) WriteXsiType("ctUnitType", "http://Zallevia.TORNETOR.PlugInBase.Unit");
			WriteAttribute("Name", "", (System.String)o.Name);
			WriteAttribute("IndexExpression", "", (System.String)o.IndexExpression);
			WriteAttribute("FactorVar", "", (System.String)o.FactorVar);
			{
				// Unit items follow the attributes as UnitItem child elements in array order.
				// Because isNullable is false, a null element writes nothing.
				ctUnitItem[] a = (ctUnitItem[])o.UnitItem;
				if (a != null) {
					for (int i = 0; i < a.Length; i++) {
						Write5_ctUnitItem("UnitItem", "http://Zallevia.TORNETOR.PlugInBase.Unit", a[i], false, false);
					}
				}
			}
			WriteEndElement(o);
		}

		void Write5_ctUnitItem(string n, string ns, ctUnitItem o, bool isNullable, bool needType) {
			if ((object)o == null) {
				if (isNullable) WriteNullTagLiteral(n, ns);
				return;
			}
			if (!needType) {
				System.Type type = o.GetType();
				if (type != typeof(ctUnitItem)) {
					throw CreateUnknownTypeException(o);
				}
			}
			WriteStartElement(n, ns, o);
			if (needType) WriteXsiType("ctUnitItem", "http://Zallevia.TORNETOR.PlugInBase.Unit");
			WriteAttribute("Text", "", (System.String)o.Text);
			// Text is always written, but each later attribute is left out when it equals the
			// default it is compared with here. For example, a FactorExpression of "1" produces no
			// attribute, while "2" is written.
			if (o.FactorExpression != "1") {
				WriteAttribute("FactorExpression", "", (System.String)o.FactorExpression);
			}
			if (o.DisplayFormat != "CD2") {
				WriteAttribute("DisplayFormat", "", (System.String)o.DisplayFormat);
			}
			if (o.EditFormat != "CD2") {
				WriteAttribute("EditFormat", "", (System.String)o.EditFormat);
			}
			if (o.PrintFormat != "CD2") {
				WriteAttribute("PrintFormat", "", (System.String)o.PrintFormat);
			}
			WriteEndElement(o);
		}

		/// <summary>
		/// No callbacks are registered, so this writer adds no custom serialization hooks.
		/// </summary>
		protected override void InitCallbacks() {
		}

		/// <summary>
		/// A null object produces a nil UnitTypeTable element. Otherwise the table is written as
		/// the root element, nullable and without an xsi:type, so its runtime type must be exactly
		/// ctUnitTypeTable.
		/// </summary>
		public void Write6_UnitTypeTable(object o) {
			WriteStartDocument();
			if (o == null) {
				WriteNullTagLiteral("UnitTypeTable", "http://Zallevia.TORNETOR.PlugInBase.Unit");
				return;
			}
			TopLevelElement();
			{
				Write1_ctUnitTypeTable("UnitTypeTable", "http://Zallevia.TORNETOR.PlugInBase.Unit", (ctUnitTypeTable)o, true, false);
			}
		}
	}
}
