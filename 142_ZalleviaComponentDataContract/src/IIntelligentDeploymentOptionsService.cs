/*
 * Connection settings: a base URI, a timeout in seconds and an API token.
 */
using System;

namespace Zallevia.ComponentData.Contract;

public interface IIntelligentDeploymentOptionsService
{
	Uri BaseUri { get; }

	int TimeoutInSeconds { get; }

	string ApiToken { get; }
}
