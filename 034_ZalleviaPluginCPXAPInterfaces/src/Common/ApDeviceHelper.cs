/*
 * Classifies a raw module-class byte as a master: the IE, FB and CEC classes return true, any
 * other defined class returns false, and an undefined value throws.
 */
using System;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
    public static class ApDeviceHelper
    {
        public static bool IsMasterModule(byte moduleClass)
        {
            if (!Enum.IsDefined(typeof(ApModuleClass), moduleClass))
                throw new Exception($"Unknown module class: {moduleClass}");

            var type = (ApModuleClass) moduleClass;
            switch (type)
            {
                case ApModuleClass.IE:
                case ApModuleClass.FB:
                case ApModuleClass.CEC:
                    return true;
            }

            return false;
        }
    }
}
