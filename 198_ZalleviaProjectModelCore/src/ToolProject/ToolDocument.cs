using Zallevia.FlexDoc;
using Zallevia.ProjectModel.Core.ProjectModelBase;
using Newtonsoft.Json;

namespace Zallevia.ProjectModel.Core.ToolProject
{
	/// <summary>
	/// Template to create and open tool documents
	/// </summary>
	public class ToolDocumentTemplate : JsonDocumentTemplate<ToolDocument>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ToolDocumentTemplate" /> class.
		/// </summary>
		public ToolDocumentTemplate()
		{
			// Only format version "0.01" can be opened; other version strings are not registered.
			RegisterDocument(ToolDocumentV001.FormatVersionString, new ToolDocumentV001());
		}
	}

	/// <summary>
	/// Base tool document class
	/// </summary>
	public abstract class ToolDocument : ProjectElementDocument
	{
	}

	/// <summary>
	/// The tool document manager to save or load tool documents
	/// </summary>
	public class ToolDocumentManager : DocumentManager<string, ToolDocument>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ToolDocumentManager" /> class.
		/// </summary>
		public ToolDocumentManager()
		{
			Template = new ToolDocumentTemplate();
		}
	}

	/// <summary>
	/// Version specific implementation to save or load a tool document
	/// </summary>
	public class ToolDocumentV001 : ToolDocument
	{
		#region Constants

		/// <summary>
		/// Written as FormatVersion and used as the registration key; changing it breaks reading
		/// existing files.
		/// </summary>
		public const string FormatVersionString = "0.01";
		#endregion Constants

		#region Lifetime
		/// <summary>
		/// Initializes a new instance of the <see cref="ToolDocumentV001" /> class.
		/// </summary>
		public ToolDocumentV001()
		{
			FormatVersion = FormatVersionString;
		}
		#endregion Lifetime

		#region Methods

		protected override void OpenJsonDocument(JsonReader jsonReader)
		{
			var serializer = new JsonSerializer();

			// Deserialized into a temporary instance and then copied onto this one, because the
			// template hands out a pre-built instance.
			var document = serializer.Deserialize<ToolDocumentV001>(jsonReader);

			PropertyMapper.Map(document, this);
		}

		protected override void SaveJsonDocument(JsonWriter jsonWriter)
		{
			// The resolver leaves out selected properties when writing; reading uses a plain
			// serializer.
			var serializer = new JsonSerializer { ContractResolver = new IgnorePropertiesResolver() };
			serializer.Serialize(jsonWriter, this);
		}

		#endregion Methods
	}
}
