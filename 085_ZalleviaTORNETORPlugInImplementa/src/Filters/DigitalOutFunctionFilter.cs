/*
 * Hides the PositioningStarted and AcknowledgeTeach digital output functions from a combo box and
 * leaves every other entry visible; a null entry throws.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Forms;
using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters
{
    public class DigitalOutFunctionFilter : ComboBoxFilter
    {
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            if (enumEntry == null)
            {
                throw new ArgumentNullException(nameof(enumEntry));
            }

            // Both hidden cases fall through to one return false; any value not listed reaches the
            // final return true.
            switch ((CMMXBaseVarsT.DigitalOutFunctionEnum) enumEntry.Value)
            {
                case CMMXBaseVarsT.DigitalOutFunctionEnum.PositioningStarted:
                case CMMXBaseVarsT.DigitalOutFunctionEnum.AcknowledgeTeach:
                    return false;
            }

            return true;
        }
    }
}
