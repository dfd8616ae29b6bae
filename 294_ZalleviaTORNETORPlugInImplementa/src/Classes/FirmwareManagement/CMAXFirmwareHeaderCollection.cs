using System.Collections;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement
{
    /// <summary>
    /// CMAX firmware header collection.
    /// </summary>
    public class CMAXFirmwareHeaderCollection : CollectionBase
    {
        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CMAXFirmwareHeaderCollection"/> class.
        /// </summary>
        /// <param name="list">list of firmware headers</param>
        public CMAXFirmwareHeaderCollection(FirmwareHeaderList list)
        {
            // transform the firmware header list into a CMAX firmware header collection
            foreach (CMAXFirmwareHeader header in list)
            {
                Add(header);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the <see cref="Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement.CMAXFirmwareHeader"/> at the specified index.
        /// </summary>
        /// <value>header</value>
        public CMAXFirmwareHeader this[int index]
        {
            get
            {
                return (CMAXFirmwareHeader)this.List[index];
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has headers.
        /// </summary>
        public bool HasHeaders
        {
            get
            {
                return this.List.Count > 0;
            }
        }

        #endregion
        
        /// <summary>
        /// Adds the firmware header.
        /// </summary>
        /// <param name="header">header</param>
        public void Add(CMAXFirmwareHeader header)
        {
            this.List.Add(header);
        }
    }
}
