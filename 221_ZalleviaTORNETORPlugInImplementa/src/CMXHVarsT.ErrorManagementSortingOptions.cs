/*
 * Declares part of a partial nested IntVar type that offers two saved sorting options, Index at 0
 * and Affiliation at 1. Its constructors build that entry list or copy through the base.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// ErrorManagementSortingOptionsT
	// ----------------------------------------
	// Enum_ErrorManagementSortingOptions_Index (0)
	// Enum_ErrorManagementSortingOptions_Affiliation (1)
	// ----------------------------------------
	public partial class ErrorManagementSortingOptionsT :  IntVar
	{
		/// <summary>
		/// No default value is written, so the initial number comes from IntVar, not from this
		/// list.
		/// </summary>
		public ErrorManagementSortingOptionsT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_ErrorManagementSortingOptions_Index (0)
			enumEntries.Add( "Enum_ErrorManagementSortingOptions_Index", 0 );
			// Enum_ErrorManagementSortingOptions_Affiliation (1)
			enumEntries.Add( "Enum_ErrorManagementSortingOptions_Affiliation", 1 );
			EnumEntries = enumEntries;
		}
		
		/// <summary>
		/// Passes the source straight to IntVar; this level adds no state of its own.
		/// </summary>
		public ErrorManagementSortingOptionsT( ErrorManagementSortingOptionsT source ): base( source )
		{
		}
	}
}
