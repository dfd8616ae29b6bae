/*
 * Supplies SuiteConnectionBase objects where the ConnectionFactory base is asked for a Connection,
 * either linking two given connectors or rebuilding one from stored ConnectionData.
 */
using System;
using System.Collections.Generic;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.Graph;

namespace Zallevia.ToolSuite.Core.Data
{
    using Connection = Zallevia.ComponentData.Connection;
	/// <summary>
	/// Factory for creating <see cref="SuiteConnectionBase"/> instances.
	/// </summary>
	public class SuiteConnectionFactory : ConnectionFactory
	{
		public override Connection Create( Connector sourceConnector , Connector targetConnector )
		{
			return new SuiteConnectionBase( sourceConnector , targetConnector );
		}

		/// <summary>
		/// The import cache and id override function go straight to the SuiteConnectionBase
		/// constructor, which does any cache lookup or id replacement.
		/// </summary>
		public override Connection Create(ConnectionData data , Dictionary<object , object> importCache, Func<ItemData,Guid> idOverrideFunc)
		{
			return new SuiteConnectionBase( data , importCache, idOverrideFunc );
		}
	}
}
