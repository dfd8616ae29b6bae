// The service numbers BrowseService names in its Service attributes (the numbers of the VarSvr functions each method
// calls); the numbers are chosen because no file names them.
namespace ControlInterface
{
	internal static class BrowseServiceIds
	{
		internal static class sidBrowse
		{
			/// <summary>varSvr_Browse.</summary>
			public const int Execute = 4200;
			/// <summary>varSvr_BrowseNext (the further pages of a browse).</summary>
			public const int LocalRead = 4201;
			/// <summary>varSvr_BrowsePaths2NodeIds.</summary>
			public const int GetBrowsePathValue = 4230;
			/// <summary>varSvr_BrowseAttrs.</summary>
			public const int ReadAttribMeta = 4235;
			/// <summary>varSvr_ReadValues.</summary>
			public const int ReadValues = 4240;
			/// <summary>varSvr_WriteValues.</summary>
			public const int WriteValues = 4241;
		}
	}
}
