/*
 * Each call returns a new RegexConfigurationAccess, and the private constructor stops the factory
 * itself from being created.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess
{
	public sealed class ConfigurationAccessFactory
	{
		private ConfigurationAccessFactory()
		{
		}

		public static IConfigurationAccess CreateConfiguration()
		{
			return new RegexConfigurationAccess();
		}
	}
}
