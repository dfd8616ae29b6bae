using System;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    /// <summary>
    /// Exception class for configuration file 
    /// </summary>
    public class ConfigFileException : Exception
    {
        private readonly string    configFileName;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigFileException"/> class.
        /// </summary>
        /// <param name="configFileName">Name of the config file.</param>
        public ConfigFileException(string configFileName) : this(configFileName, null)
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigFileException"/> class.
        /// </summary>
        /// <param name="configFileName">Name of the config file.</param>
        /// <param name="innerException">The inner exception.</param>
        public ConfigFileException(string configFileName, Exception innerException) : 
            base(
            string.Format(CultureInfo.InvariantCulture, "There occured an error while creating/accessing the config file '{0}'.", 
            configFileName), innerException)
        {
            // Kept apart from the message so handlers can read the file name without parsing text.
            this.configFileName    = configFileName;
        }

        /// <summary>
        /// Gets the name of the config file.
        /// </summary>
        public string    ConfigFileName
        {
            get { return this.configFileName; }
        }
    }
}
