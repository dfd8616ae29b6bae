/*
 * Exception for a configuration file that could not be created or accessed; it keeps the file name
 * for callers and builds a fixed, culture-invariant English message around it.
 */
using System;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
	public class ConfigFileException : Exception
	{
		private string configFileName;

		public string ConfigFileName
		{
			get { return this.configFileName; }
		}

		public ConfigFileException(string configFileName) : this (configFileName, null)
		{
		}

		public ConfigFileException(string configFileName, Exception innerException) : base (String.Format (CultureInfo.InvariantCulture, "There occured an error while creating/accessing the config file '{0}'.", configFileName), innerException)
		{
			this.configFileName = configFileName;
		}
	}
}
