/*
 * Limits which types can be created when trace data is read back, by resolving each serialized
 * type name against a fixed allow-list. A formatter using this binder calls BindToType for each
 * type name it meets: a listed name returns the matching local type, and any other name stops
 * deserialization with an exception.
 */
namespace Zallevia.EditorSDK.Forms.Trace
{
	using System;
	using System.Runtime.Serialization;

	internal sealed class LocalDeserializationBinder : SerializationBinder
	{
		/// <summary>
		/// Erstellt die richtigen Trace-Objekte...
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName)
		{
			// Matching uses only the full type name, compared exactly and case-sensitively.
			// assemblyName is ignored, so a listed name resolves to the local type whatever
			// assembly it came from.
			switch (typeName)
			{
				case "Zallevia.EditorSDK.Forms.Trace.Model.ViewNode":
					return typeof(Zallevia.EditorSDK.Forms.Trace.Model.ViewNode);

				case "Zallevia.EditorSDK.Forms.Trace.Model.TraceNode":
					return typeof(Zallevia.EditorSDK.Forms.Trace.Model.TraceNode);

				case "Zallevia.EditorSDK.Forms.Trace.Model.DiagramNode":
					return typeof(Zallevia.EditorSDK.Forms.Trace.Model.DiagramNode);

				case "Zallevia.EditorSDK.Forms.Trace.Model.AxisNode":
					return typeof(Zallevia.EditorSDK.Forms.Trace.Model.AxisNode);

				case "Zallevia.EditorSDK.Forms.Trace.Model.SignalData":
					return typeof(Zallevia.EditorSDK.Forms.Trace.Model.SignalData);

				case "Zallevia.EditorSDK.Forms.Trace.Model.SignalNode":
					return typeof(Zallevia.EditorSDK.Forms.Trace.Model.SignalNode);

				case "Zallevia.EditorSDK.Forms.Trace.View.SessionDefaults":
					return typeof(Zallevia.EditorSDK.Forms.Trace.View.SessionDefaults);

				case "Zallevia.EditorSDK.Forms.Trace.PhysicalType":
					return typeof(PhysicalType);
				case "Zallevia.EditorSDK.Forms.Trace.PhysicalValue":
					return typeof(PhysicalValue);
				case "Zallevia.EditorSDK.Forms.Trace.PhysicalUnit":
					return typeof(PhysicalUnit);
				case "Zallevia.Common.Forms.Graph.PointPairList":
					return typeof(Zallevia.Common.Forms.Graph.PointPairList);
				case "Zallevia.Common.Forms.Graph.PointPair":
					return typeof(Zallevia.Common.Forms.Graph.PointPair);
				// Framework types the trace types above hold (PointPairList's and PhysicalType's lists, colours).
				case "System.Collections.ArrayList":
					return typeof(System.Collections.ArrayList);
				case "System.Drawing.Color":
					return typeof(System.Drawing.Color);

				// Any unlisted name ends up here, including null, a generic type name, or a name
				// that differs only in case. The message carries both names so the rejected type
				// can be identified.
				default:
					throw new SerializationException(String.Format("Type not allowed in trace data: {0}, {1}", typeName, assemblyName));
			}
		}
	}
}
