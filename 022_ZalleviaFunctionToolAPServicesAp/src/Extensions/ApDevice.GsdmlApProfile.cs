/*
 * Maps a raw module class byte to whether it is a master module. IE, FB and CEC count as master,
 * and other defined values do not.
 */
using System;
using Zallevia.Common;
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.ApddHandling;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Extensions
{
    public static class ApDeviceHelper
    {
        public static bool IsMasterModule(byte moduleClass)
        {
            // This check runs first so that an undefined byte throws instead of reaching default
            // and quietly returning false.
            if (!Enum.IsDefined(typeof(ApModuleClass), moduleClass))
                throw new Exception(string.Format("Unknown module class: {0}", moduleClass));

            switch ((ApModuleClass)moduleClass)
            {
                case ApModuleClass.IE:
                case ApModuleClass.FB:
                case ApModuleClass.CEC:
                    return true;
                default:
                    return false;
            }
        }
    }
}
