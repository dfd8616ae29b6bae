/*
 * Subclasses the base FirmwareFileManager without adding members; its parameterless constructor
 * only calls the base constructor.
 */
using Zallevia.Firmware.CPX_FB4x.Base;


namespace Zallevia.Firmware.CPX_FB44
{
    public class FirmwareFileManager : Zallevia.Firmware.CPX_FB4x.Base.FirmwareFileManager
    {        
        	        
        public FirmwareFileManager() : base()
        {
                     
           
        }




    }
}
