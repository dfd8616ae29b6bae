/*
 * Defines a saved integer editor variable choosing between numeric (0) and digital (1) trace data.
 * Value and IntValue share one base integer, and the copy constructors pass straight to IntVar.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// TraceDataTypesT
	// ----------------------------------------
	// Enum_TraceDataTypes_Numeric (0)
	// Enum_TraceDataTypes_Digital (1)
	// ----------------------------------------
	public class TraceDataTypesT :  IntVar
	{
		/// <summary>
		/// Only 0 and 1 are listed, and no default is written, so the starting number comes from
		/// IntVar.
		/// </summary>
		public TraceDataTypesT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// Enum_TraceDataTypes_Numeric (0)
			enumEntries.Add( "Enum_TraceDataTypes_Numeric", 0 );
			// Enum_TraceDataTypes_Digital (1)
			enumEntries.Add( "Enum_TraceDataTypes_Digital", 1 );
			EnumEntries = enumEntries;
		}
		
		public TraceDataTypesT( TraceDataTypesT source ): base( source )
		{
		}
		
		protected TraceDataTypesT( TraceDataTypesT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		/// <summary>
		/// Hides the base Value with new, so this typed view applies only through a TraceDataTypesT
		/// reference.
		/// </summary>
		public new TraceDataTypesEnum Value
		{
			get
			{
				return (TraceDataTypesEnum)base.Value;
			}
			set
			{
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Gives the raw number without casting to TraceDataTypesEnum.
		/// </summary>
		public int IntValue
		{
			get
			{
				return (int)base.Value;
			}
			set
			{
				base.Value = value;
			}
		}
	}
}
