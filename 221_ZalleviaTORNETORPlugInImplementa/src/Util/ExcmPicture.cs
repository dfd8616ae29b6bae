using System.Drawing;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.Util
{
    public class ExcmPicture
    {
        #region GetExcmImage
        public static Image GetExcmImage(CMMOBaseVarsT.ExcmSizesEnum excmSize, CMMOBaseVarsT.MotorPositionsEnum motorPosition)
        {
            switch (excmSize)
            {
                // Excm10 uses the same picture for both motor positions.
                case CMMOBaseVarsT.ExcmSizesEnum.Excm10:
                         return Properties.Resources.EXCM_10_B;

                case CMMOBaseVarsT.ExcmSizesEnum.Excm30:
                    // select image depending on motor position which is either bottom (ExcmX.B) or top (ExcmX.T)
                    return motorPosition == CMMOBaseVarsT.MotorPositionsEnum.Bottom ? Properties.Resources.EXCM_30_B : Properties.Resources.EXCM_30_T;

                case CMMOBaseVarsT.ExcmSizesEnum.Excm40:
                    // select image depending on motor position which is either bottom (ExcmX.B) or top (ExcmX.T)
                    return motorPosition == CMMOBaseVarsT.MotorPositionsEnum.Bottom ? Properties.Resources.EXCH_40_B : Properties.Resources.EXCH_40_T;

                // Any size not listed falls back to the no-selection picture from the CmmoBase
                // resources.
                default:
                    return CmmoBase.Properties.Resources.ParameterPage_Configuration_NoSelection;
            }

        }
        #endregion
    }
}
