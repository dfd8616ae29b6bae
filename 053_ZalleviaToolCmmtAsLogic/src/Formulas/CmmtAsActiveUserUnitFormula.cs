/*
 * Supplies the drive-specific data for the active user unit formula: the address of the parameter
 * that holds the selected user unit, and a table that pairs each user unit with target parameters
 * and the enumeration value belonging to each. How the table is applied is left to the
 * ActiveUserUnitFormula base class; this class only overrides its two abstract members. The table
 * is built once in the constructor and then only read through MappingList. The attribute lists
 * name the same parameters that the code uses.
 */
using Zallevia.Tool.CmmtAs.DeviceDescription;
using static Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using UserUnit = Zallevia.Tool.CmmtAs.DeviceDescription.Enumerations.UserUnit;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// No internal parameters are read or written here. The target list names exactly the five
    /// addresses that occur as Item2 in MappingList, and the input list names the address returned
    /// by ActiveUserUnitParameterAddress. If a row with a new address is added to the table, or the
    /// input address changes, these lists no longer match the code unless they are edited too.
    /// </summary>
    [InternalParametersTarget()]
    [InternalParametersInput()]
    [ToolParametersTarget(
        "P1.1151.0.0",
        "P1.7851.0.0",
        "P1.7852.0.0",
        "P1.7853.0.0",
        "P1.7854.0.0")]
    [ToolParametersInput(
        "P1.1150.0.0")]
    public class CmmtAsActiveUserUnitFormula : ActiveUserUnitFormula
    {
        #region Enumerations

        /// <summary>
        /// Each tuple holds three values. Item1 is a UserUnit entry, Item2 is a parameter paired
        /// with that unit, and Item3 is the enumeration entry paired with that unit for that
        /// parameter. For example, the tuple (USER_UNIT_DEGREE_PS_PS2_PS3, P1_7852_0_0,
        /// COE_SI_UNIT_DEGREE_S) pairs degrees with the velocity code for degrees per second.
        /// </summary>
        protected override List<Tuple<EnumEntry, ParameterAddress, EnumEntry>> MappingList
        {
            // Because the property is get-only, it can be assigned only in this class's
            // constructor. It holds null until that constructor body runs, and that happens after
            // the base constructor has finished.
            get;
        }

        #endregion //Enumerations

        #region Parameters

        /// <summary>
        /// Names the single tool input parameter of this formula, P1.1150.0.0, which holds the user
        /// unit selection.
        /// </summary>
        protected override ParameterAddress ActiveUserUnitParameterAddress
        {
            // Returns a fixed address, so every instance reports the same input parameter.
            get { return ParameterAddresses.P1_1150_0_0; }
        }

        #endregion // Parameters

        #region c'tor

        /// <summary>
        /// Initializes a new instance of the <see cref="CmmtAsActiveUserUnitFormula"/> class.
        /// </summary>
        /// <param name="messenger">The Messenger Interface.</param>
        /// <param name="logic">The Logic instance</param>
        /// <param name="formulaIsDisabled">Flag to define if formula is disabled</param>
        public CmmtAsActiveUserUnitFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) :
            base(messenger, logic, formulaIsDisabled)
        {
            // The table has 40 rows. The first 8 pair each of the eight user units with
            // P1.1151.0.0 and with that same unit as Item3. After them come 8 groups of 4 rows,
            // one group per unit, in the same unit order. Within each group the rows always run
            // P1.7851, P1.7852, P1.7853 and P1.7854, and their Item3 values come from the
            // position, velocity, acceleration and jerk code enumerations in that order. This
            // gives each unit exactly five rows, and each unit and address pair appears exactly
            // once. Most groups use the per-second, per-second-squared and per-second-cubed codes.
            // USER_UNIT_ROUND_PM_PMS_PMS2 is different: for velocity, acceleration and jerk it
            // uses COE_SI_UNIT_ROUND_PM_MIN, COE_SI_UNIT_ROUND_PM_MIN_S and
            // COE_SI_UNIT_ROUND_PM_MIN_S2. A new user unit needs one P1.1151 row and one full
            // group of four to keep this shape.
            MappingList = new List<Tuple<EnumEntry, ParameterAddress, EnumEntry>>
            {   
                //PositionUnit
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INCI_PS_PS2_PS3, ParameterAddresses.P1_1151_0_0, UserUnit.USER_UNIT_INCI_PS_PS2_PS3),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INC_PS_PS2_PS3,  ParameterAddresses.P1_1151_0_0, UserUnit.USER_UNIT_INC_PS_PS2_PS3),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_ROUND_PS_PS2_PS3, ParameterAddresses.P1_1151_0_0, UserUnit.USER_UNIT_ROUND_PS_PS2_PS3),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2,ParameterAddresses.P1_1151_0_0, UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_RAD_PS_PS2_PS3, ParameterAddresses.P1_1151_0_0, UserUnit.USER_UNIT_RAD_PS_PS2_PS3),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_DEGREE_PS_PS2_PS3, ParameterAddresses.P1_1151_0_0, UserUnit.USER_UNIT_DEGREE_PS_PS2_PS3),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_METER_PS_PS2_PS3, ParameterAddresses.P1_1151_0_0, UserUnit.USER_UNIT_METER_PS_PS2_PS3),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INCH_PS_PS2_PS3, ParameterAddresses.P1_1151_0_0, UserUnit.USER_UNIT_INCH_PS_PS2_PS3),

                //Position
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INCI_PS_PS2_PS3, ParameterAddresses.P1_7851_0_0, coeSIUnitPositionCodes.COE_SI_UNIT_INCI),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INCI_PS_PS2_PS3, ParameterAddresses.P1_7852_0_0, coeSIUnitVelocityCodes.COE_SI_UNIT_INCI_S),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INCI_PS_PS2_PS3, ParameterAddresses.P1_7853_0_0, coeSIUnitAccelerationCodes.COE_SI_UNIT_INCI_S2),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INCI_PS_PS2_PS3, ParameterAddresses.P1_7854_0_0, coeSIUnitJerkCodes.COE_SI_UNIT_INCI_S3),

                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INC_PS_PS2_PS3, ParameterAddresses.P1_7851_0_0, coeSIUnitPositionCodes.COE_SI_UNIT_INC),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INC_PS_PS2_PS3, ParameterAddresses.P1_7852_0_0, coeSIUnitVelocityCodes.COE_SI_UNIT_INC_S),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INC_PS_PS2_PS3, ParameterAddresses.P1_7853_0_0, coeSIUnitAccelerationCodes.COE_SI_UNIT_INC_S2),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INC_PS_PS2_PS3, ParameterAddresses.P1_7854_0_0, coeSIUnitJerkCodes.COE_SI_UNIT_INC_S3),

                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_ROUND_PS_PS2_PS3, ParameterAddresses.P1_7851_0_0, coeSIUnitPositionCodes.COE_SI_UNIT_ROUND_PS),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_ROUND_PS_PS2_PS3, ParameterAddresses.P1_7852_0_0, coeSIUnitVelocityCodes.COE_SI_UNIT_ROUND_PS_S),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_ROUND_PS_PS2_PS3, ParameterAddresses.P1_7853_0_0, coeSIUnitAccelerationCodes.COE_SI_UNIT_ROUND_PS_S2),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_ROUND_PS_PS2_PS3, ParameterAddresses.P1_7854_0_0, coeSIUnitJerkCodes.COE_SI_UNIT_ROUND_PS_S3),

                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2, ParameterAddresses.P1_7851_0_0, coeSIUnitPositionCodes.COE_SI_UNIT_ROUND_PM),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2, ParameterAddresses.P1_7852_0_0, coeSIUnitVelocityCodes.COE_SI_UNIT_ROUND_PM_MIN),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2, ParameterAddresses.P1_7853_0_0, coeSIUnitAccelerationCodes.COE_SI_UNIT_ROUND_PM_MIN_S),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_ROUND_PM_PMS_PMS2, ParameterAddresses.P1_7854_0_0, coeSIUnitJerkCodes.COE_SI_UNIT_ROUND_PM_MIN_S2),

                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_RAD_PS_PS2_PS3, ParameterAddresses.P1_7851_0_0, coeSIUnitPositionCodes.COE_SI_UNIT_RAD),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_RAD_PS_PS2_PS3, ParameterAddresses.P1_7852_0_0, coeSIUnitVelocityCodes.COE_SI_UNIT_RAD_S),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_RAD_PS_PS2_PS3, ParameterAddresses.P1_7853_0_0, coeSIUnitAccelerationCodes.COE_SI_UNIT_RAD_S2),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_RAD_PS_PS2_PS3, ParameterAddresses.P1_7854_0_0, coeSIUnitJerkCodes.COE_SI_UNIT_RAD_S3),

                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_DEGREE_PS_PS2_PS3, ParameterAddresses.P1_7851_0_0, coeSIUnitPositionCodes.COE_SI_UNIT_DEGREE),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_DEGREE_PS_PS2_PS3, ParameterAddresses.P1_7852_0_0, coeSIUnitVelocityCodes.COE_SI_UNIT_DEGREE_S),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_DEGREE_PS_PS2_PS3, ParameterAddresses.P1_7853_0_0, coeSIUnitAccelerationCodes.COE_SI_UNIT_DEGREE_S2),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_DEGREE_PS_PS2_PS3, ParameterAddresses.P1_7854_0_0, coeSIUnitJerkCodes.COE_SI_UNIT_DEGREE_S3),

                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_METER_PS_PS2_PS3, ParameterAddresses.P1_7851_0_0, coeSIUnitPositionCodes.COE_SI_UNIT_METER),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_METER_PS_PS2_PS3, ParameterAddresses.P1_7852_0_0, coeSIUnitVelocityCodes.COE_SI_UNIT_METER_S),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_METER_PS_PS2_PS3, ParameterAddresses.P1_7853_0_0, coeSIUnitAccelerationCodes.COE_SI_UNIT_METER_S2),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_METER_PS_PS2_PS3, ParameterAddresses.P1_7854_0_0, coeSIUnitJerkCodes.COE_SI_UNIT_METER_S3),

                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INCH_PS_PS2_PS3, ParameterAddresses.P1_7851_0_0, coeSIUnitPositionCodes.COE_SI_UNIT_INCH),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INCH_PS_PS2_PS3, ParameterAddresses.P1_7852_0_0, coeSIUnitVelocityCodes.COE_SI_UNIT_INCH_S),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INCH_PS_PS2_PS3, ParameterAddresses.P1_7853_0_0, coeSIUnitAccelerationCodes.COE_SI_UNIT_INCH_S2),
                new Tuple<EnumEntry, ParameterAddress, EnumEntry>(UserUnit.USER_UNIT_INCH_PS_PS2_PS3, ParameterAddresses.P1_7854_0_0, coeSIUnitJerkCodes.COE_SI_UNIT_INCH_S3),
        };
        }

        #endregion // c'tor
    }
}
