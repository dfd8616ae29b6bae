/*
 * Pairs a configuration category with the list of key-value items that belong to it.
 */
namespace Zallevia.Cloud.Interfaces
{
    using System.Collections.Generic;

    public struct Configuration
    {
        public ConfigurationType Type;
        public List<ConfigurationItem> Configurations;
    }
}
