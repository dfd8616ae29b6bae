namespace Zallevia.ToolSuite.Core
{
	/// <summary>
	/// The result of a connection request.
	/// </summary>
	public enum ConnectionResult
	{
		/// <summary>
		/// Successful operation
		/// </summary>
		Ok = 0,

		/// <summary>
		/// Generic error
		/// </summary>
		Error = 1,

		/// <summary>
		/// The source <see cref="Component"/> was not found in the current <see cref="ProjectModel.Project"/>.
		/// </summary>
		SourceComponentNotInProject = 2,

		/// <summary>
		/// The target <see cref="Component"/> was not found in the current <see cref="ProjectModel.Project"/>.
		/// </summary>
		TargetComponentNotInProject = 3 ,

		/// <summary>
		/// The specified <see cref="SuiteConnection"/> was not found in the current <see cref="ProjectModel.Project"/>.
		/// </summary>
		ConnectionNotInProject = 4 ,

		/// <summary>
		/// The source <see cref="Component"/> is already connected to the target <see cref="Component"/>.
		/// </summary>
		AlreadyConnected = 5,

		/// <summary>
		/// The <see cref="Connector.ConnectionType">ConnectionTypes</see> of both Connectors are not the same.
		/// </summary>
		ConnectionTypesNotMatching = 6,

		/// <summary>
		/// Connections are only allowed between a Master and a Slave usually. The <see cref="Connector.Role">Connectors roles</see> do not match
		/// </summary>
		ConnectorRolesNotMatching = 7,

		/// <summary>
		/// The Source and Target <see cref="Connector">Connectos</see> should not belong to the same <see cref="Component"/>.
		/// </summary>
		ConnectionToSameComponent = 8,

		/// <summary>
		/// The source <see cref="Connector"/> has reached it's maximum allowed connections
		/// </summary>
		MaxSourceConnectionsReached = 9,

		/// <summary>
		/// The target <see cref="Connector"/> has reached it's maximum allowed connections
		/// </summary>
		MaxTargetConnectionsReached =10,

		/// <summary>
		/// Source or Target <see cref="Connector">Connectors</see> are disabled and thus will not accept any connection requests
		/// </summary>
		ConnectorDisabled = 11,

		/// <summary>
		/// The operation requires all components to be offline.
		/// </summary>
		MasterComponentsNotOffline = 12,
	}
}
