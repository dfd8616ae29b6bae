/*
 * Defines a saved integer editor variable choosing among three network IP modes, 0 to 2, with
 * ConstantIp as the default. Only the name-based constructor writes the default. The copy
 * constructors leave the value to whatever IntVar carries over from the source.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh;

public partial class CMXHVarsT
{
	// ========================================
	// NetworkIpModeT
	// ----------------------------------------
	// ParameterPage_NetworkSettings_DhcpServer (0)
	// ParameterPage_NetworkSettings_DhcpClient (1)
	// ParameterPage_NetworkSettings_ConstantIp (2)
	// ----------------------------------------
	public class NetworkIpModeT :  IntVar
	{
		/// <summary>
		/// The second argument is not referenced here; the entry list and the default are the only
		/// setup.
		/// </summary>
		public NetworkIpModeT( string name, VariantFactory varFactory ): base( name )
		{
			// Set the item to save.
			DefaultSaveData = true;
			// Add the enumeration values.
			ParaEnum enumEntries = new ParaEnum( false );
			// ParameterPage_NetworkSettings_DhcpServer (0)
			enumEntries.Add( "ParameterPage_NetworkSettings_DhcpServer", 0 );
			// ParameterPage_NetworkSettings_DhcpClient (1)
			enumEntries.Add( "ParameterPage_NetworkSettings_DhcpClient", 1 );
			// ParameterPage_NetworkSettings_ConstantIp (2)
			enumEntries.Add( "ParameterPage_NetworkSettings_ConstantIp", 2 );
			// The list is assigned before the default text "2" is written, so ConstantIp is
			// already a listed entry when it becomes the value.
			EnumEntries = enumEntries;
			// Default value 'ParameterPage_NetworkSettings_ConstantIp'
			SetValue( "2", null );
		}
		
		public NetworkIpModeT( NetworkIpModeT source ): base( source )
		{
		}
		
		protected NetworkIpModeT( NetworkIpModeT source, bool beginInit, bool excludeExpressions ) : base( source, beginInit, excludeExpressions)
		{
		}
		
		public new NetworkIpModeEnum Value
		{
			get
			{
				// The getter casts whatever integer the base holds, including a number outside 0
				// to 2.
				return (NetworkIpModeEnum)base.Value;
			}
			set
			{
				base.Value = (int)value;
			}
		}
		
		/// <summary>
		/// Lets callers set the mode by number, for example 1 for DhcpClient, without the enum
		/// type.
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
