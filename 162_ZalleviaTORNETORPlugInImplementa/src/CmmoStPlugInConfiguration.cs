using System;
using System.Linq;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt
{
    public class CmmoStPlugInConfiguration
    {
        #region Public - Types
        public enum AccessContext
        {
            Tornetor,
            TornetorProjectGenerator
        }
        #endregion

        #region Construction
        public CmmoStPlugInConfiguration()
        {
            // Access from the main tool is the default; the project generator must set
            // TornetorProjectGenerator itself.
            this.DatabaseAccessContext = CmmoStPlugInConfiguration.AccessContext.Tornetor;
        }
        #endregion

        #region Properties - Public

        /// <summary>
        /// This is the short name of the device. It is used, when getting device parameters from the database for example.
        /// </summary>
        public static string DeviceFamilyShortName
        {
            get { return @"CMMO-ST"; }
        }

        /// <summary>
        /// This is the pattern used to search controllers in the database
        /// </summary>
        public static string DatabaseControllerPattern
        {
            // The trailing % matches any further characters when used in a SQL LIKE comparison, so
            // every controller name starting with CMMO-ST-C is found.
            get { return @"CMMO-ST-C%"; }
        }

        /// <summary>
        /// Version of the device configuration 
        /// </summary>
        public static Version DeviceConfigurationVersion
        {
            // Each call builds a new Version, so compare by value, not by reference.
            get { return new Version(@"1.8"); }
        }

        public AccessContext DatabaseAccessContext
	    {
		    get;set;
	    }
        #endregion
    }
}
