using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.ClosedLoopTable
{
    /// <summary>
    /// The strings listed here must cover every address the overrides below return. They are kept
    /// in the same dotted form as the ParameterAddresses names, so P1_2229_0_0 appears as
    /// "P1.2229.0.0". An address added to an override without being added here is not declared as
    /// essential for this module. Note that I61 and I30,
    /// used by the internal addresses, are not in this list, so adding or removing an entry should
    /// be checked against the overrides.
    /// </summary>
    [EssentialForLogicModuleAddressStrings("P1.80.0.0", "P1.81.0.0", "P1.82.0.0", "P1.83.0.0", "P1.220.0.0", "P1.224.0.0", "P1.225.0.0", "P1.1193.0.0", "P0.11618.0.0", "I63", "P1.226.0.0", "P1.2210.0.0", "P1.2211.0.0", "P1.2223.0.0", "P1.2224.0.0", "P1.2225.0.0", "P1.2226.0.0", "P1.2227.0.0", "P1.2228.0.0", "P1.2229.0.0", "P1.973.0.0")]
    public class CmmtAsClosedLoopTable : Tool.Drives.LogicBase.ClosedLoopTable.ClosedLoopTable
    {
        /// <summary>
        /// Gets the application mass first item address.
        /// for the first time the account of the mass is set in the Pid device (unit [g])
        /// with P1.2220..2230:6 the data sets (Pid Table) in relation to the Configured positioning control (by S-0-1)
        /// (mass section 1 to 10) and in relation to the Configured speed (Kv param. bank N1 (P0.224) and Nc2 (P0.225))
        /// (mass section 1 to 5) are switched
        /// Interface: 1st Application mass (Only the first interface have to be handled)
        /// </summary>
        /// <value>
        /// The application mass first item address.
        /// </value>
        protected override ParameterAddress ApplicationMassFirstItemAddress
        {
            // The per-mass table starts at the application-mass entry, P1.2229. The other
            // list-first-item addresses (P1.2228 down to P1.2223) are its sibling columns in the
            // same block, so a change to one column number should be checked against the others.
            get { return ParameterAddresses.P1_2229_0_0; }
        }

        /// <summary>
        /// Gets the configured speed filter (time constant) pi token.
        /// Filter time constant of low-pass filter for the actual velocity signal in the position controller
        /// (with P1.2220..2230:6 the data sets (Pid Table) in relation to the
        /// Configured positioning control (by S-0-1)
        /// (mass section 1 to 10) and in relation to the
        /// Configured speed (Kv param. bank N1 (P0.224) and Nc2 (P0.225))
        /// (mass section 1 to 5) switched)
        /// Interface: 6th Velocity filter
        /// </summary>
        /// <value>
        /// The configured speed filter (time constant) pi token.
        /// </value>
        protected override ParameterAddress TimeConstantVelocityFilterListFirstItemAddress
        {
            // This is the velocity-filter column of the per-mass table. Its container, P0.11618,
            // is the only container below on the P0 range, and both addresses must be changed
            // together.
            get { return ParameterAddresses.P1_2228_0_0; }
        }

        /// <summary>
        /// Gets the load inertia pi token.
        /// Filter time constant of low-pass filter for the actual velocity signal in the position controller
        /// (with P1.2220..2230:6 the data sets (Pid Table) in relation to the
        /// Configured positioning control (by S-0-1)
        /// (mass section 1 to 10) and in relation to the
        /// Configured speed (Kv param. bank N1 (P0.224) and Nc2 (P0.225))
        /// (mass section 1 to 5) switched)
        /// 5th Mass system inertia
        /// </summary>
        /// <value>
        /// The load inertia pi token.
        /// </value>
        protected override ParameterAddress LoadInertiaListFirstItemAddress
        {
            // This inertia column is paired with LoadInertiaContainer (P1.973). That container is
            // in the essential-address attribute.
            get { return ParameterAddresses.P1_2227_0_0; }
        }

        /// <summary>
        /// Gets the kid pi token
        /// Integral action time of the position controller
        /// (with P1.2220..2230:6 the data sets (Pid Table) in relation to the
        /// Configured positioning control (by S-0-1)
        /// (mass section 1 to 10) and in relation to the
        /// Configured speed (Kv param. bank N1 (P0.224) and Nc2 (P0.225))
        /// (mass section 1 to 5) switched)
        /// Request the value for the selected mass in the Pid device (unit [ms])
        /// 4th I-portion
        /// </summary>
        /// <value>
        /// The kid pi token.
        /// </value>
        protected override ParameterAddress KidListFirstItemAddress
        {
            // This is the position-controller integral column. Its matching single value is
            // KidContainer (P1.81).
            get { return ParameterAddresses.P1_2226_0_0; }
        }

        /// <summary>
        /// Gets the kpd pi token
        /// Gain of the position controller
        /// (with P1.2220..2230:6 the data sets (Pid Table) in relation to the
        /// Configured positioning control (by S-0-1)
        /// (mass section 1 to 10) and in relation to the
        /// Configured speed (Kv param. bank N1 (P0.224) and Nc2 (P0.225))
        /// (mass section 1 to 5) switched)
        /// Request the value for the selected mass in the Pid device (unit [RPM/Inc)
        /// 3rd Gain position controller
        /// </summary>
        /// <value>
        /// The kpd pi token.
        /// </value>
        protected override ParameterAddress KpdListFirstItemAddress
        {
            // This is the position-controller gain column. Its matching single value is
            // KpdContainer (P1.80).
            get { return ParameterAddresses.P1_2225_0_0; }
        }

        /// <summary>
        /// Gets the kiq pi token
        /// 1st Integral action time of the velocity controller (with P1.226 the Configured Kv param. bank
        /// P0.224 N1 (P0.225)
        /// 2nd Nc2 is switched)
        /// Request the value for the selected mass in the Pid device (unit [ms])
        /// </summary>
        /// <value>
        /// The kiq pi token.
        /// </value>
        protected override ParameterAddress KiqListFirstItemAddress
        {
            // This is the velocity integral column. Its matching single value is KiqContainer
            // (P1.83).
            get { return ParameterAddresses.P1_2224_0_0; }
        }

        /// <summary>
        /// Gets the kpq pi token
        /// 1st Proportional gain for the velocity controller (with P1.226 the Configured Kv param. bank
        /// P0.224 N1 (P0.225)
        /// 2nd Nc2 is switched)
        /// Request the value for the selected mass in the Pid device (unit [RPM/%])
        /// </summary>
        /// <value>
        /// The kpq pi token.
        /// </value>
        protected override ParameterAddress KpqListFirstItemAddress
        {
            // This is the velocity gain column. Its matching single value is KpqContainer (P1.82).
            get { return ParameterAddresses.P1_2223_0_0; }
        }

        /// <summary>
        /// Gets the kiv pi token
        /// 1st Integral action time of the velocity controller (with P1.226 the Configured Kv param. bank
        /// P0.224 N1 (P0.225)
        /// 2nd Nc2 is switched)
        /// Request the value for the selected mass in the Pid device (unit [ms])
        /// </summary>
        /// <value>
        /// The kiv pi token.
        /// </value>
        protected override ParameterAddress KivListFirstItemAddress
        {
            // This list sits on P1.2211 next to the Kpv list on P1.2210, which is outside the
            // P1.2223..2229 block used by the columns above.
            get { return ParameterAddresses.P1_2211_0_0; }
        }

        /// <summary>
        /// Gets the Tn (velocity) pi token
        /// Gets the tn address for table
        /// Active Integral action time of the velocity controller
        /// Request the value for the selected mass in the Pid device (unit [ms])
        /// </summary>
        /// <value>
        /// The Tn (velocity) pi token.
        /// </value>
        protected override InternalParameterAddress TnVelocityListFirstItemAddress
        {
            // The table entry for Tn is taken from the I63 internal address with the appendix "0",
            // meaning its first entry. DictionaryInternalTnVelocityAddress returns the same I63
            // without an appendix, so both overrides must point at the same internal parameter.
            get { return InternalParameterAddresses.I63.GetInternalParameterAddressWithAppendix("0"); }
        }

        /// <summary>
        /// Gets the kpv pi token
        /// Active Gain of the velocity controller (Final factor with P0.1033 only position control > 32767)
        /// Request the value for the selected mass in the Pid device (unit [RPM/%])
        /// 1st Kpv
        /// </summary>
        /// <value>
        /// The kpv pi token.
        /// </value>
        protected override ParameterAddress KpvListFirstItemAddress
        {
            // This is the first Kpv item on P1.2210. Its container is KpvContainer (P1.224).
            get { return ParameterAddresses.P1_2210_0_0; }
        }

        /// <summary>
        /// Gets the kpp pi token
        /// Gain of the position controller
        /// (with P1.226 the Configured Kv param. bank
        /// P0.224 N1 (P0.225) Nc2 is switched)
        /// Request the value for the selected mass in the Pid device (unit [RPM/Inc)
        /// 1st Gain position controller in no load
        /// </summary>
        /// <value>
        /// The kpp pi token.
        /// </value>
        protected override ParameterAddress KppListFirstItemAddress
        {
            // The Kpp list uses P1.226, which is also the bank-switch parameter named in the
            // surrounding comments. The single Kpp value uses P1.220 through KppAddress.
            get { return ParameterAddresses.P1_226_0_0; }
        }

        /// <summary>
        /// Gets the application mass pi token
        /// P1.2220..2230:6 the data sets (Pid device) with
        /// (Positioning contr. Config and N value)
        /// for Reference to the load mass via the set automatically
        /// Interface: 1st Application mass
        /// </summary>
        /// <value>
        /// The application mass pi token.
        /// </value>
        protected override ParameterAddress ApplicationMassAddress
        {
            // Unlike ApplicationMassFirstItemAddress (P1.2229), which is the table column, this is
            // the standalone application-mass value (P1.1193).
            get { return ParameterAddresses.P1_1193_0_0; }
        }

        /// <summary>
        /// Gets the time constant velocity filter container.
        /// Filter time constant of low-pass filter for the actual velocity signal in the position controller
        /// (with P1.2220..2230:6 the data sets (Pid Table) in relation to the
        /// Configured positioning control (by S-0-1)
        /// (mass section 1 to 10) and in relation to the
        /// Configured speed (Kv param. bank N1 (P0.224) and Nc2 (P0.225))
        /// (mass section 1 to 5) switched)
        /// interface Velocity filter
        /// </summary>
        /// <value>
        /// The time constant velocity filter container.
        /// </value>
        protected override ParameterAddress TimeConstantVelocityFilterContainer
        {
            // This container is on P0 while its list column is on P1, so the two must not be
            // assumed to share a prefix.
            get { return ParameterAddresses.P0_11618_0_0; }
        }

        /// <summary>
        /// Gets the load inertia container
        /// Filter time constant of low-pass filter for the actual velocity signal in the position controller
        /// (with P1.2220..2230:6 the data sets (Pid Table) in relation to the
        /// Configured positioning control (by S-0-1)
        /// (mass section 1 to 10) and in relation to the
        /// Configured speed (Kv param. bank N1 (P0.224) and Nc2 (P0.225))
        /// (mass section 1 to 5) switched)
        /// 5th Mass system inertia
        /// </summary>
        /// <value>
        /// The load inertia container.
        /// </value>
        protected override ParameterAddress LoadInertiaContainer
        {
            get { return ParameterAddresses.P1_973_0_0; }
        }

        /// <summary>
        /// Gets the kid container
        /// Integral action time of the position controller
        /// (with P1.2220..2230:6 the data sets (Pid Table) in relation to the
        /// Configured positioning control (by S-0-1)
        /// (mass section 1 to 10) and in relation to the
        /// Configured speed (Kv param. bank N1 (P0.224) and Nc2 (P0.225))
        /// (mass section 1 to 5) switched)
        /// P1.2220..2230:6 the data sets (Pid device) with
        /// (Positioning contr. Config and N value)
        /// for Reference to the load mass via the set automatically
        /// 4th I-portion
        /// </summary>
        /// <value>
        /// The kid container.
        /// </value>
        protected override ParameterAddress KidContainer
        {
            get { return ParameterAddresses.P1_81_0_0; }
        }

        /// <summary>
        /// Gets the kpd container
        /// Gain of the position controller
        /// (with P1.2220..2230:6 the data sets (Pid Table) in relation to the
        /// Configured positioning control (by S-0-1)
        /// (mass section 1 to 10) and in relation to the
        /// Configured speed (Kv param. bank N1 (P0.224) and Nc2 (P0.225))
        /// (mass section 1 to 5) switched)
        /// P1.2220..2230:6 the data sets (Pid device) with
        /// (Positioning contr. Config and N value)
        /// for Reference to the load mass via the set automatically
        /// 3rd Gain position controller
        /// </summary>
        /// <value>
        /// The kpd container.
        /// </value>
        protected override ParameterAddress KpdContainer
        {
            get { return ParameterAddresses.P1_80_0_0; }
        }

        /// <summary>
        /// Gets the kiq container
        /// 1st Integral action time of the velocity controller (with P1.226 the Configured Kv param. bank
        /// P0.224 N1 (P0.225)
        /// 2nd Nc2 is switched)
        /// P1.2220..2230:6 the data sets (Pid device) with
        /// (Positioning contr. Config and N value)
        /// for Reference to the load mass via the set automatically
        /// 1st Integral action time of the velocity controller (signal P-STAT-Pn-src)
        /// </summary>
        /// <value>
        /// The kiq container.
        /// </value>
        protected override ParameterAddress KiqContainer
        {
            get { return ParameterAddresses.P1_83_0_0; }
        }

        /// <summary>
        /// Gets the kpq container
        /// 1st Proportional gain for the velocity controller (with P1.226 the Configured Kv param. bank
        /// P0.224 N1 (P0.225)
        /// 2nd Nc2 is switched)
        /// P1.2220..2230:6 the data sets (Pid device) with
        /// (Positioning contr. Config and N value)
        /// for Reference to the load mass via the set automatically
        /// 1st Proportional gain for the velocity controller
        /// </summary>
        /// <value>
        /// The kpq container.
        /// </value>
        protected override ParameterAddress KpqContainer
        {
            get { return ParameterAddresses.P1_82_0_0; }
        }

        /// <summary>
        /// Gets the kiv container
        /// Active Integral action time of the velocity controller
        /// 1st Integral action time of the velocity controller (with P1.226 the Configured Kv param. bank
        /// P0.224 N1 (P0.225)
        /// 2nd Nc2 is switched)
        /// P1.2220..2230:6 the data sets (Pid device) with
        /// (Positioning contr. Config and N value)
        /// for Reference to the load mass via the set automatically
        ///  integral action time of the velocity controller
        /// </summary>
        /// <value>
        /// The kiv container.
        /// </value>
        protected override ParameterAddress KivContainer
        {
            // The Kiv container is P1.225 and the Kpv container is P1.224. Both are in the
            // essential-address list.
            get { return ParameterAddresses.P1_225_0_0; }
        }

        /// <summary>
        /// Gets the dictionary internal tn velocity address.
        /// Get not with container P1.2230 because there are for every value an tn pi
        /// </summary>
        /// <value>
        /// The dictionary internal tn velocity address.
        /// </value>
        protected override InternalParameterAddress DictionaryInternalTnVelocityAddress
        {
            // The internal address is returned without an appendix so that a single entry can be
            // addressed per value. TnVelocityListFirstItemAddress uses the same address with the
            // appendix "0".
            get { return InternalParameterAddresses.I63; }
        }

        /// <summary>
        /// Gets the active tn velocity address.
        /// Get Pid Table for I063.x index
        /// </summary>
        /// <value>
        /// The active tn velocity address.
        /// </value>
        protected override InternalParameterAddress ActiveTnVelocityAddress
        {
            // I61 is not in the essential-address attribute, unlike I63.
            get { return InternalParameterAddresses.I61; }
        }

        /// <summary>
        /// Gets the closed loop status address.
        /// </summary>
        /// <value>
        /// The closed loop status address.
        /// </value>
        protected override InternalParameterAddress ClosedLoopStatusAddress
        {
            // I30 is also not listed in the essential-address attribute.
            get { return InternalParameterAddresses.I30; }
        }

        /// <summary>
        /// Gets the kpv container
        /// Active Gain of the velocity controller (Final factor with P0.1033 only position control > 32767)
        /// 1st Gain velocity controller in no load
        /// </summary>
        /// <value>
        /// The kpv container.
        /// </value>
        protected override ParameterAddress KpvContainer
        {
            get { return ParameterAddresses.P1_224_0_0; }
        }

        /// <summary>
        /// Gets the kpp address
        /// Gain of the position controller
        /// (with P1.226 the Configured Kv param. bank
        /// P0.224 N1 (P0.225) Nc2 is switched)
        /// 1st Gain position controller in no load
        /// </summary>
        /// <value>
        /// The kpp address.
        /// </value>
        protected override ParameterAddress KppAddress
        {
            get { return ParameterAddresses.P1_220_0_0; }
        }
    }
}
