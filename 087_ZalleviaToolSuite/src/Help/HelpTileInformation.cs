using System.Collections.Generic;

namespace Zallevia.ToolSuite.Help
{
	/// <summary>
	/// Deserialized from the "HelpTile_V0.2" manifest entry; unlike V0.1 the root folder is shared
	/// by every tile.
	/// </summary>
	public class HelpTileInfoPackV2
	{
		public string? HelpRootFolder { get; set; }

		public IList<HelpTileInformationV2>? TileInformations { get; set; }

		public HelpTileInfoPackV2() { }
	}

	public class HelpTileInformation
	{
		/// <summary>
		/// Path to the help directory.
		/// For example: "HelpRootFolder/help/res/ZZ"
		/// </summary>
		public string? HelpRootFolder { get; set; }

		/// <summary>
		/// The list of language directories, including the language codes for the relative directories.
		/// </summary>
		public List<LangInfo> LangList { get; } = new List<LangInfo>();
	}

	public class HelpTileInformationV2
	{
		/// <summary>
		/// The list of language directories, including the language codes for the relative directories.
		/// </summary>
		public List<LangInfo> LangList { get; } = new List<LangInfo>();
	}

	public class LangInfo
	{
		/// <summary>
		/// LanguageCode
		/// </summary>
		public string? Language { get; set; }

		/// <summary>
		/// Tilte of the help tile
		/// </summary>
		public string? Title { get; set; }

		/// <summary>
		/// Description of the help tile
		/// </summary>
		public string? Description { get; set; }

		/// <summary>
		/// The help file name, e.g. "help/SuiteCoreHelp.html"
		/// </summary>
		public string? HelpFileName { get; set; }

		/// <summary>
		/// Path to the picture inside tile.
		/// </summary>
		public string? Image { get; set; }

		/// <summary>
		/// Optional punkt to the chm page
		/// e.g. #context_id
		/// </summary>
		public string? Page { get; set; }

		/// <summary>
		/// Deserialized alongside the other fields; the navigators here do not read it.
		/// </summary>
		public string? Bookmark { get; set; }

		/// <summary>
		/// Used to sort the help tiles
		/// </summary>
		public int OrderId { get; set; }
	}
}
