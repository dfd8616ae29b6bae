/*
 * Specialises the CPX firmware container for CIX firmware files: it starts with container version
 * 1 and a CIX FirmwareVar. Typed add and remove methods forward to the base class. While a header
 * loads, three CIX fields are written into the variable before every header item is passed on to
 * the base loader.
 */
using Zallevia.Firmware.CPX;
using Zallevia.EditorSDK.Data;

namespace Zallevia.Firmware.CIX
{
    /// <summary>
    /// The cix class that implements the .fww file
    /// </summary>
    public class FirmwareContainer : CPX.FirmwareContainer
    {
        private const int DEFAULT_CONTAINER_VERSION = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareContainer"/> class.
        /// </summary>
        public FirmwareContainer() : base(DEFAULT_CONTAINER_VERSION, new FirmwareVar())
        {
        }
        
        public void AddFirmwareVar(FirmwareVar firmwareVar)
        {
            // The cast selects the base overload that takes Variable, so the typed overload does
            // not call itself.
            base.AddFirmwareVar((Variable)firmwareVar);
        }

        public void RemoveFirmwareVar(FirmwareVar firmwareVar)
        {
            base.RemoveFirmwareVar((Variable)firmwareVar);
        }

        /// <summary>
        /// Only names matching "Segmentsize", "Flash2Update" or "UpdateType" exactly, and only on a
        /// CIX FirmwareVar, are set here. The base loader sees every item, these included.
        /// </summary>
        protected override void LoadHeaderItem(string name, string value, Zallevia.Firmware.CPX.FirmwareVar fwVar)
        {
            CIX.FirmwareVar legFwVar = fwVar as CIX.FirmwareVar;
            if (legFwVar != null)
            {
                switch (name)
                {
                    case "Segmentsize":
                        legFwVar.SegmentSize = GetIntValue(value);
                        break;
            
                    case "Flash2Update":
                        legFwVar.Flash2Update = GetIntValue(value);
                        break;
                    
                    case "UpdateType":
                        // The integer is cast to the enum without a range check; Downloader logs
                        // values outside 0 to 4.
                        legFwVar.UpdateType = (FirmwareVar.UpdateTypes)GetIntValue(value);
                        break;
                }
            }

            base.LoadHeaderItem(name, value, fwVar);
        }
    }
}
