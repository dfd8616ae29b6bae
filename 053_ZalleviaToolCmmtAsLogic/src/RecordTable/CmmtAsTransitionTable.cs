/*
 * Supplies the drive-specific parameter addresses that the generic TransitionTable base class uses
 * for record-table transitions. Each overridden property returns a fixed address from
 * ParameterAddresses: one each for type, index, next index, time and seven numbered fields, plus
 * an internal address for the description dictionary. The class holds no state and adds no
 * methods, so the base class decides when these addresses are read and how they are used.
 */
using System.Composition;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.LogicBase;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.RecordTable;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.RecordTable
{
    /// <summary>
    /// The eleven strings mirror, in the same order, the names of the eleven ParameterAddresses
    /// values returned by the properties below. When one of those addresses changes, the matching
    /// string here should be kept in step with it.
    /// </summary>
    [EssentialForLogicModuleAddressStrings(new string[] { "P1.1831.0.0",
                                           "P1.1832.0.0",
                                           "P1.1833.0.0",
                                           "P1.1834.0.0",
                                           "P1.1835.0.0",
                                           "P1.1836.0.0",
                                           "P1.526778.0.0",
                                           "P1.526790.0.0",
                                           "P1.526791.0.0",
                                           "P1.526792.0.0",
                                           "P1.526793.0.0" })]
    public class CmmtAsTransitionTable : TransitionTable
    {
        #region Properties
        // Every property in this region is read-only and returns a constant, so repeated reads
        // always yield the same address.
        public override ParameterAddress TransitionTypeFirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_1831_0_0; }
        }

        public override ParameterAddress TransitionIndexFirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_1832_0_0; }
        }

        public override ParameterAddress TransitionNextIndexFirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_1833_0_0; }
        }

        public override ParameterAddress TransitionTimeFirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_1834_0_0; }
        }

        public override ParameterAddress TransitionField1FirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_1835_0_0; }
        }

        public override ParameterAddress TransitionField2FirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_1836_0_0; }
        }

        // Fields 1 and 2 continue the run 1831 to 1836. Fields 3 to 7 use a separate range with a
        // gap: 526778, then 526790 to 526793.
        public override ParameterAddress TransitionField3FirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_526778_0_0; }
        }

        public override ParameterAddress TransitionField4FirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_526790_0_0; }
        }

        public override ParameterAddress TransitionField5FirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_526791_0_0; }
        }

        public override ParameterAddress TransitionField6FirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_526792_0_0; }
        }

        public override ParameterAddress TransitionField7FirstArrayElementParameterAddress
        {
            get { return ParameterAddresses.P1_526793_0_0; }
        }

        // Unlike the others, this returns an InternalParameterAddress rather than a
        // ParameterAddress, and it is not listed in the attribute above.
        public override InternalParameterAddress TransitionDescriptionDictionaryAddress
        {
            get { return InternalParameterAddresses.I23; }
        }
        #endregion
    }
}
