namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop
{
    #region imports
    using System;
    using System.Collections.Generic;

    using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop.Domain;
    using Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization;
    using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Data;
    using Motor = Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain.Motor;
    #endregion

    public enum OperatingMode
    {
        Controlled,
        Operated,
        // the CMMP-AS's defaults simulate the open shaft under the closed-loop control of the device
        Hardware = Controlled
    };

    /// <summary>
    ///     This class has the responsibility for the calls to the DLL-methods of the plugin
    /// </summary>
    internal class SimulationManager : IClosedLoopSimulationManager
    {
        #region fields
        private readonly DatabaseAccess.Domain.RepositoryFactory repositoryFactory;
        private double inertiaRatio;
        #endregion

        #region ctors

        public SimulationManager(DatabaseAccess.Domain.RepositoryFactory repositoryFactory)
        {
            this.repositoryFactory = repositoryFactory;
        }

        #endregion

        #region internal properties

        public double InertiaRatio
        {
            get
            {
                return inertiaRatio;
            }
            private set
            {
                inertiaRatio = value;
            }
        }

        #endregion

        #region internal methods

        /// <summary>
        /// Simulates with open shaft.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="motor">The motor.</param>
        /// <param name="gearRatioIntern">The gear ratio intern.</param>
        /// <param name="gearRatioExtern">The gear ratio extern.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="filterTime">The filter time.</param>
        /// <param name="optimize">if set to <c>true</c> [optimize].</param>
        /// <param name="operatingMode">The operation mode.</param>
        /// <returns>The determined controller parameters.</returns>
        public ClosedLoopData SimulateWithOpenShaft(DatabaseAccess.Domain.Controller controller, DatabaseAccess.Domain.Motor motor,  double gearRatioIntern,
            double gearRatioExtern, double weight, double filterTime, bool optimize = true, OperatingMode operatingMode = OperatingMode.Controlled)
        {
            // Open-shaft simulation always uses the axis with id 46 from the repository rather
            // than an axis chosen by the caller.
            var axis = this.repositoryFactory.GetAxisRepository().GetAxisById(46);

            // Passing -1 as axis length, no clutch and 50 percent leaves the damping shift in
            // Simulate at zero, because 50 percent is the neutral point of that shift.
            return this.Simulate(controller, motor, axis, null, -1, gearRatioIntern, gearRatioExtern, weight, filterTime, optimize, 50, operatingMode);
        }

        /// <summary>
        /// This overload always runs the controlled mode, so the speed and position loops are
        /// computed as well as the current loop.
        /// </summary>
        public ClosedLoopData Simulate(Controller controller, Motor motor, Axis axis, Clutch clutch, double axisLength,
            double gearRatioIntern, double gearRatioExtern, double weight, double filterTime, bool optimize, int percent)
        {
            return this.Simulate(controller, motor, axis, clutch, axisLength, gearRatioIntern, gearRatioExtern, weight, filterTime, optimize, percent,
                OperatingMode.Controlled);
        }

        /// <summary>
        /// Simulates the closed loop with the given components.
        /// </summary>
        /// <param name="controller">The controller. Its attributes are converted into optimization parameters.</param>
        /// <param name="axis">The axis. Its attributes are converted into optimization parameters.</param>
        /// <param name="motor">The motor. Its attributes are converted into optimization parameters.</param>
        /// <param name="clutch">The clutch. If it's null, default clutch properties are used.</param>
        /// <param name="axisLength">The axis length.
        /// If -1, the axisLength is calculated from the axis-model properties.
        /// </param>
        /// <param name="gearRatioIntern">The gear ratio intern.</param>
        /// <param name="gearRatioExtern">The gear ratio extern.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="filterTime">The filter time.</param>
        /// <param name="optimize">if set to <c>true</c> [optimize].</param>
        /// <param name="percent">The damping variation in percent.</param>
        /// <param name="operatingMode">The operation mode.</param>
        /// <param name="axisSetup">Axis is hanging, driven or in load setup</param>
        /// <param name="connectionShaft">Connection shaft</param>
        /// <param name="gear">Gear</param>
        /// <returns>The determined controller parameters.</returns>
        public ClosedLoopData Simulate(Controller controller, Motor motor, Axis axis, Clutch clutch, double axisLength, double gearRatioIntern, double gearRatioExtern,
            double weight, double filterTime, bool optimize, int percent, OperatingMode operatingMode, AxisSetup axisSetup = AxisSetup.Load, MountingKit connectionShaft = null, Gear gear = null)
        {
            Applikation sApplikation;
            Abtrieb svAbtrieb;
            Drehzahl svDrehzahl = new Drehzahl();
            Lage svLage = new Lage();
            Omega svOmega;
            // EvaluateData also overwrites InertiaRatio, so after this call the property describes
            // this simulation's drive train.
            this.EvaluateData(motor, axis, clutch, axisLength, gearRatioIntern, gearRatioExtern, weight, out sApplikation, out svAbtrieb, out svOmega, axisSetup, connectionShaft, gear);

            // PrepareData sets rand to a nonzero value only for the generic test cylinder branch.
            // Any other axis type arrives here with zero, and its margins are taken from the axis
            // data instead.
            if (svOmega.rand == 0.0)
            {
                svOmega.rand = axis.PhaseStabilitySpeedController.Value;
                svOmega.randr = axis.PhaseNoiseTransmission.Value;
                svOmega.Ares = axis.NoiseTransmission.Value;
                // DC motors on mechanical types 4 and 6 override the noise transmission read just
                // above with a fixed value.
                if (motor.MotorType.Value == MotorType.DC && (axis.MechanicalType.Value == 4 || axis.MechanicalType.Value == 6))
                {
                    svOmega.Ares = 3.0;
                }

                svOmega.lagerand = axis.PhaseStabilityPositionController.Value;
                svOmega.lageampr = axis.GainMarginPositionControllerDraft.Value;
            }

            // Percent shifts Ares and rand in opposite directions by up to 10. At 0 percent Ares
            // drops by 10 and rand rises by 10, at 50 percent both stay unchanged, and at 100
            // percent Ares rises by 10 and rand drops by 10. This shift also applies to the test
            // cylinder values set in PrepareData.
            svOmega.Ares = 20.0 * percent / 100.0 + svOmega.Ares - 10.0;
            svOmega.rand = -(20.0 * percent / 100.0) + svOmega.rand + 10.0;

            // The current loop must be tuned first, because the speed and position routines below
            // read svStrom, which Stromregler fills by ref.
            var svMotor = Converter.CreateSvMotor(motor);
            var svUmrichter = Converter.CreateSvUmrichter(controller);
            var svStrom = new Strom();
            ClosedLoopOptimizationWrapper.Stromregler(ref svMotor, ref svUmrichter, ref svStrom);
            svDrehzahl.Tfilt = filterTime;
            // The computing time is stored in milliseconds and converted to seconds here, e.g.
            // 0.25 becomes 0.00025.
            svDrehzahl.TMess = motor.ComputingTimeMeasuringSystem.Value * 0.001;
            svLage.Kx = 1.0;           
            // Only a nonzero return from the optimizing speed routine sets this to false. The
            // non-optimizing path and the position routine never change it.
            bool success = true;

            // In Operated mode the speed and position loops are skipped. svDrehzahl and svLage
            // then keep their freshly constructed values apart from Tfilt and Kx, and those values
            // are what the result reports.
            if (operatingMode == OperatingMode.Controlled)
            {
                if (optimize)
                {
                    int error = ClosedLoopOptimizationWrapper.OptiDrehzahlregler(ref svAbtrieb, ref svMotor, ref svUmrichter, ref svStrom, ref svDrehzahl, ref svOmega);
                    success = error == 0;
                }
                else
                {
                    ClosedLoopOptimizationWrapper.Drehzahlregler(ref svAbtrieb, ref svMotor, ref svUmrichter, ref svStrom, ref svDrehzahl, ref svOmega);
                }

                // The position loop runs after the speed loop on either path, because it consumes
                // the speed loop results in svDrehzahl.
                ClosedLoopOptimizationWrapper.OptiLageregler(ref svAbtrieb, ref svMotor, ref svUmrichter, ref svStrom, ref svDrehzahl, ref svLage, ref svOmega);
            }
        
            // This halving happens after all loops are tuned, so the speed and position results
            // were computed with the full current gain. Only an exact 48.0 matches.
            if (controller.LoadVoltage == 48.0 && motor.MotorType.Value == MotorType.DC)
            {
                svStrom.Ki = svStrom.Ki / 2.0;
                svStrom.KiMx = svStrom.KiMx / 2.0;
            }

            // Time constants are converted from seconds to milliseconds, e.g. 0.002 s is reported
            // as 2.0.
            return new ClosedLoopData(svStrom.KiMx, svStrom.TniMx * 1000.0, svLage.KxMx, svDrehzahl.KvMx, svDrehzahl.TnvMx * 1000.0, svDrehzahl.Tfilt * 1000.0, success);
        }
        
        #endregion

        /// <summary>
        /// Determines the current controller parameters for the motor.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="motor">The motor.</param>
        /// <param name="orientation">The orientation.</param>
        /// <returns>The determined controller parameters.</returns>
        [Obsolete("Use SimulateWithOpenShaft instead.")]
        public ClosedLoopData SimulateCurrentController(Controller controller, Motor motor, ClosedLoopDataElgl.Orientation orientation = ClosedLoopDataElgl.Orientation.Horizontal)
        {
            // Motors whose type code starts with ELGL get fixed data for the given orientation,
            // and no current loop calculation is done for them.
            if (motor != null && motor.TypeCode != null && motor.TypeCode.StartsWith("ELGL")) // is ELGLType
            {
                return new ClosedLoopDataElgl(motor.TypeCode, orientation);
            }
            else
            {
                // create optimization structs
                var svMotor = Converter.CreateSvMotor(motor);
                var svUmrichter = Converter.CreateSvUmrichter(controller);
                var svStrom = new Strom();

                // determine current controller parameters    
                ClosedLoopOptimizationWrapper.Stromregler(ref svMotor, ref svUmrichter, ref svStrom);

                // correction for DC motors at 48 V load voltage
                if (controller.LoadVoltage == 48.0 && motor.MotorType.Value == MotorType.DC)
                {
                    svStrom.Ki = svStrom.Ki / 2.0;
                    svStrom.KiMx = svStrom.KiMx / 2.0;
                }

                // Only current loop values are set. The position and speed fields are zero and
                // success is always true.
                return new ClosedLoopData(svStrom.KiMx, svStrom.TniMx * 1000.0, 0, 0, 0, 0, true);
            }
        }

        /// <summary>
        /// Gets the torque feed foreward factor.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="motor">The motor.</param>
        /// <param name="clutch">The clutch.</param>
        /// <param name="axis">The axis.</param>
        /// <param name="axisLength">Length of the axis.</param>
        /// <param name="gearRatioIntern">The gear ratio intern.</param>
        /// <param name="gearRatioExtern">The gear ratio extern.</param>
        /// <param name="weight">The weight.</param>
        /// <param name="axisSetup">Setup of the axis</param>
        /// <param name="connectionShaft">The connection shaft.</param>
        /// <param name="gear">The gear.</param>
        /// <returns>The torque feed forward factor.</returns>
        public double GetTorqueFeedForewardFactor(Controller controller, Motor motor, Clutch clutch, Axis axis, double axisLength, double gearRatioIntern, double gearRatioExtern, double weight, AxisSetup axisSetup = AxisSetup.Load, MountingKit connectionShaft = null, Gear gear = null)
        {
            Applikation sApplikation;
            Abtrieb svAbtrieb;
            Omega svOmega;
            this.EvaluateData(motor, axis, clutch, axisLength, gearRatioIntern, gearRatioExtern, weight, out sApplikation, out svAbtrieb, out svOmega, axisSetup, connectionShaft, gear);

            // The factor is proportional to the total reduced inertia divided by the torque
            // constant. A torque constant of zero gives an infinite or NaN result, because this is
            // plain double division.
            return 0.175 * (svAbtrieb.Jan + svAbtrieb.Jab) / motor.TorqueConstant.Value;
        }

        

        #region private methods

        private void EvaluateData(Motor motor, Axis axis, Clutch clutch, double axisLength, double gearRatioIntern, double gearRatioExtern, double weight, out Applikation sApplikation, out Abtrieb svAbtrieb, out Omega svOmega, AxisSetup axisSetup = AxisSetup.Load, MountingKit connectionShaft = null, Gear gear = null)
        {
            sApplikation = new Applikation();
            svAbtrieb = new Abtrieb();
            svOmega = new Omega();
            var svAchse = Converter.CreateSvDbAchse(axis);
            
            // The rotor inertia is scaled by 1e-4, e.g. 1.5 becomes 0.00015.
            sApplikation.JMotor = motor.RotorMomentOfInertia.Value / 10000.0; // [kgm]
            // The total ratio is the product of both stages, e.g. 3 and 5 give 15. PrepareData
            // divides by its square, so a zero ratio produces infinite values.
            sApplikation.IGetriebe = gearRatioIntern * gearRatioExtern;
            if (gear != null)
            {
                // Missing gear values fall back to one connection, zero stiffness and zero
                // inertia, the same as having no gear at all.
                sApplikation.MEC_ANZAHL = gear.MechanicalConnections.GetValueOrDefault(1);
                sApplikation.CGetriebe = gear.TorsionalStiffness.GetValueOrDefault(0);
                // The gear inertia is scaled by 1e-6, the same as the clutch inertias below.
                sApplikation.JGetriebe = gear.MomentOfInertiaMotor.GetValueOrDefault(0) * 0.000001;
            }
            else
            {
                sApplikation.MEC_ANZAHL = 1;
                sApplikation.CGetriebe = 0.0;
                sApplikation.JGetriebe = 0.0; // [kgm]
            }

            if (axis.Linear)
            {
                sApplikation.Masse = weight;
                sApplikation.Hub = axisLength * 0.001;
                // The linear mass is reflected as an inertia through the feed constant. For
                // example, 2 kg with a 100 mm feed gives 2 · (0.1 / 2π)² ≈ 0.000507.
                sApplikation.JLast = weight * Math.Pow((axis.FeedConstant.Value * 0.001 / (2.0 * Math.PI)), 2); // [kgm]
                // Both shaft lengths come from the same axis value, defaulting to 1 and converted
                // from mm to m.
                sApplikation.lksk1 = axis.ConnectionShaftLength.GetValueOrDefault(1) / 1000.0;
                sApplikation.lksk2 = axis.ConnectionShaftLength.GetValueOrDefault(1) / 1000.0;		

                switch (axisSetup)
                {
                    case AxisSetup.Hanging:
                        sApplikation.ext_fuerung = 1;
                        sApplikation.angetrieben = 0;

                        break;
                    case AxisSetup.Driven:
                        sApplikation.ext_fuerung = 0;
                        sApplikation.angetrieben = 1;

                        break;
                    default:
                        sApplikation.ext_fuerung = 0;
                        sApplikation.angetrieben = 0;

                        break;
                }
            }
            else
            {
                // hier wird der Standard-Zylinder zugrunde gelegt !!!!!
                sApplikation.JLast = weight * 0.0001;	// [kgm]
                // For these axis types only the internal ratio is used, and the external ratio is
                // dropped.
                if (svAchse.ACHS_PPV == 2 || svAchse.ACHS_PPV == 7)
                {
                    sApplikation.IGetriebe = gearRatioIntern;
                }
            }

            if (clutch != null)
            {
                sApplikation.C_Kupp = clutch.TorsionalStiffness;
                sApplikation.J_Kupp = clutch.MomentOfInertia * 0.000001; // [kgm]
            }
            else
            {
                // Without a clutch a high stiffness and zero inertia are assumed, so the clutch
                // barely softens the train. This stays above the 0.01 threshold that PrepareData
                // treats as absent.
                sApplikation.C_Kupp = 100000.0;
                sApplikation.J_Kupp = 0.0; // [kgm]
            }

            // Connection shaft values are used only if its clutch has a pole stiffness. Otherwise
            // the fixed values below apply.
            if (connectionShaft != null && connectionShaft.Clutch != null && connectionShaft.Clutch.TorsionalStiffnessPole.HasValue)
            {
                sApplikation.ksk_C = connectionShaft.Clutch.TorsionalStiffnessPole.Value;
                sApplikation.ksk_C_STAN = connectionShaft.Clutch.TorsionalStiffness;
                sApplikation.ksk_KUPP_TRAEG = connectionShaft.Clutch.MomentOfInertia * 0.000001; // [kgm]
                sApplikation.ksk_KUPP_TRAEG_STAN = connectionShaft.Clutch.MomentOfInertiaPole.Value * 0.000001; // [kgm]
            }
            else
            {
                sApplikation.ksk_C = 300.0; // zwischen 250 und 1000
                sApplikation.ksk_C_STAN = 300.0; // zwischen 250 und 1000
                sApplikation.ksk_KUPP_TRAEG = 0.0;
                sApplikation.ksk_KUPP_TRAEG_STAN = 0.0;
            }

            // PrepareData may change svAchse and svOmega as well as filling svAbtrieb, so it must
            // run before InertiaRatio is derived.
            this.PrepareData(ref svAchse, ref sApplikation, ref svAbtrieb, ref svOmega);

            // The ratio is reset on every call, so a zero motor inertia yields 0 instead of a
            // division by zero.
            this.InertiaRatio = 0.0;
            
            if (sApplikation.JMotor != 0.0)
            {
                // For example, Jan + Jab = 0.0006 with JMotor = 0.0002 gives a ratio of 3.
                this.InertiaRatio = (svAbtrieb.Jan + svAbtrieb.Jab) / sApplikation.JMotor;
            }
        }
       
        /// <summary>
        /// Calculates the drive train parameters of the axis.
        /// </summary>
        /// <param name="pDbAchse"></param>
        /// <param name="pApplikation"></param>
        /// <param name="pAbtrieb"></param>
        /// <param name="pOmega"></param>
        private void PrepareData(
            ref Achse pDbAchse,
            ref Applikation pApplikation,
            ref Abtrieb pAbtrieb,
            ref Omega pOmega)
        {
            // /* Ausgewaehlte Achse bzw. Anlagentyp und Antriebszylinder */
            int mecTyp = pDbAchse.MEC_TYP;
            // ermbI is read only in the branch for types 2 and 7. The generic test cylinder branch
            // overwrites it with 1.0.
            double ermbI = pDbAchse.ERMB_I;

            /* Anlage-Kenngrößen */
            
            int mtyp;
            // Each mechanical type branch below assigns czr, erMut, jan, jab and wirgde, which are
            // consumed after the branches.
            double jmot, ign, jgetr, cgetr, jkupp, koppG;
            double hub = pApplikation.Hub;

            jmot = pApplikation.JMotor;
            ign = pApplikation.IGetriebe;
            jgetr = pApplikation.JGetriebe;

            cgetr = pApplikation.CGetriebe;
            koppG = pApplikation.C_Kupp;
            jkupp = pApplikation.J_Kupp;
            mtyp = pApplikation.Mottyp;

            double jan, jab;
            double jan2, jab2;
            double jrich, jrichRed, jtraeg;
            double czr, czr1, cdr;
            double arc, lab, lgaes, lan;
            double erMut;
            double gsteif, steif, fke, fge;
            double scha,
                  wirgde,
                  gsteif1,
                  gsteif2,
                  i1gge;
            bool condition;

            /* Antrieb ist ohne  Getriebe  u. Kupplung --> Motor ist "starr" mit der Last gekoppelt */
            condition = (koppG < 0.01);
            // A clutch stiffness below 0.01 is treated as no clutch. The train is then coupled
            // almost rigidly with 1000 and the clutch inertia is dropped.
            if (condition)
            {
                koppG = 1000.0;
                jkupp = 0.0;
            }

            /* Massen und Traegheitsmomente */
            jrich = pDbAchse.MASSE_KOLB +
                pDbAchse.MASSE_STAN * hub +
                pApplikation.Masse;
            // Type 4 is the only branch that reacts to hanging, driven or three-connection setups.
            condition = (mecTyp == 4);
            if (condition)
            {
                /* echter Zylinder (4) ; Parameter von CAM  */
                lan = pDbAchse.LAENG_L13 + pDbAchse.LAENG_L14 +
                    0.0 * pDbAchse.HUB_RES_AD;
                lab = pDbAchse.LAENG_L13 + pDbAchse.LAENG_L14 +
                    0.0 * pDbAchse.HUB_RES_LD;

                lgaes = 2.0 * (lan + lab) + Math.PI * pDbAchse.WIRK_DURCH + pDbAchse.LAENG_L06;

                arc = lgaes + 2.0 * hub;
                // After this swap both sides again sum to arc, so lengthening the stroke lengthens
                // only lan.
                lab = lan;
                lan = arc - lab;

                wirgde = Math.Pow(pDbAchse.WIRK_DURCH, 2.0) / 4.0;

                /*              
                    *      lasitiger Traeger ist als Rechteckplättchen in Rechteckhuelse mit einer 
                    *      Ecke an aussen und mit einer Kantenmitte an Seite des Ventilblocks
                    *      haengend anzusehen. Auf die Traeger-Diagonalen bezogene Massenmomente :
                    *      (pTraeg)max = 1.5833 x pTraeg  ( mit  a/b = (Kantenlaenge a1 = 0.126 m) / (Kantenlaenge b1 = 0.101 m) ;
                    *      siehe Skript zu technischer Mechanik (6.5.1.2))
                    */
                jtraeg = 0.5 * pDbAchse.TRAEG_MOMA;

                /*
                    *      Annahme : antriebsseitiger Traeger dreht nur um seine Hochachse, und
                    *      hat -> keinen Hubanteil (r whaer konstant)       
                    */
                jrich += pDbAchse.TRAEG_HUB * arc + (0.5 * pDbAchse.TRAEG_MOMA + pDbAchse.TRAEG_MOMB) / wirgde;

                /*      effektive Drehsteifigkeit cdr 
                    *      in Reihe geschaltete Drill-Steifigkeiten der Kolben-Stange und des
                    *      Stange-Ventilblock-Mittelteils (mit A1= Zylindervorderseitenflaeche
                    *      = (pi/4) * wirgde; A2 = A1 - Stangenquerschnitt;
                    *      cx1 = E * A1/L_an; cx2 = E * A2/L_ab;
                    *      1/cx = 1/cx1 + 1/cx2; cx = cx1 * cx2/(cx1+cx2);
                    *      cdr = cx*r * r))             
                    */
                steif = pDbAchse.C_STEIF;
                // scha moves the split point: lab + scha must be nonzero and lan - scha must stay
                // positive, otherwise fke and fge become infinite or negative.
                scha = 0.025; /*  von Luftzeit 0.05s zu 0.025s bei AD-Zyl. dh bis  10 Bar ergibt nach Luft-Alg.  steif = 0.025*100.0/p1 = 10000N/m */
                fke = steif / (lab + scha);
                fge = steif / (lan - scha);
                // Both sides push on the load in parallel, so their stiffnesses add.
                gsteif = fke + fge;

                cdr = gsteif * wirgde;

                /* Motormoment soll ja auch durch die Kupplung geschickt werden */

                czr = (koppG * cdr) / (koppG + cdr) / Math.Pow(ign, 2.0);
                jan2 = jmot + jgetr + 0.5 * jkupp / Math.Pow(ign, 2.0);
                jab2 = (0.5 * jkupp + jtraeg) / Math.Pow(ign, 2.0);

                /*      Motorbewegung = Soll-Bewegung ==> Einspeisung jrich ueber Kupplung */
                jrichRed = jrich * wirgde / Math.Pow(ign, 2.0);
                // Half of the clutch inertia stays with the motor. The remaining part jab2 is
                // split between motor and load in proportion to the stiffness ratio.
                jan = jan2 + koppG / (cdr + koppG) * jab2;
                jab = jrichRed + (1.0 - koppG / (cdr + koppG)) * jab2;
                // erMut is the reduced mass of the two-mass model, jan·jab/(jan+jab), e.g. 1 and 3
                // give 0.75.
                erMut = jan * jab / (jan + jab);

                /* bei spezieller Stellung u. Ankopplung von Last bzw. Getriebe */
                condition = (pApplikation.ext_fuerung == 1) | (pApplikation.angetrieben == 1) | (pApplikation.MEC_ANZAHL == 3);
                if (condition)
                {
                    /* falled  Last geschzogen werden muss   */
                    /* weil eine der beiden Rollen an einer fixplatzierten Achse angebracht ist   */
                    pDbAchse.REIB_Z1 = pDbAchse.REIB_Z1 * 2.0;
                    pDbAchse.REIB_Z2 = pDbAchse.REIB_Z2 * 2.0;

                    // The piston mass is added a second time on top of the one already in jrich.
                    jrich += pDbAchse.MASSE_KOLB;
                    jrichRed = jrich * wirgde / Math.Pow(ign, 2.0);

                    jan = jan2 + koppG / (cdr + koppG) * jab2;
                    jab = jrichRed + (1.0 - koppG / (cdr + koppG)) * jab2;
                    erMut = jan * jab / (jan + jab);

                    /* falls Antrieb raus  und  (MEC_ANZAHL = 2 /TYP_NR = 7)  also  nur eine Kupplung raus/>>> Getriebe und Traeger sind starr mit einander gekoppelt  */
                    condition = (pApplikation.angetrieben == 1) &
                        (pApplikation.MEC_ANZAHL == 2);
                    if (condition)
                    {
                        lab = pApplikation.lksk1;
                        czr1 = 1.0 / (1.0 / pApplikation.ksk_C + lab / pApplikation.ksk_C_STAN);
                        gsteif1 = cdr;
                        i1gge = gsteif1 * czr1 / (gsteif1 + czr1);
                        // The axis stiffness and the series combination of axis and connection
                        // shaft act in parallel here.
                        cdr = gsteif1 + i1gge;

                        czr = koppG * cdr / (koppG + cdr) / Math.Pow(ign, 2.0);
                        // Adds the connection shaft clutch inertia and its length-proportional
                        // part to the clutch inertia.
                        jkupp = jkupp + pApplikation.ksk_KUPP_TRAEG + pApplikation.ksk_KUPP_TRAEG_STAN * lab;

                        /* wegen starre Getriebe-Traeger-Kupplung   */
                        jrich += pDbAchse.TRAEG_HUB * arc + (pDbAchse.TRAEG_MOMA + pDbAchse.TRAEG_MOMB) / wirgde;
                        // J_Kupp is read again from pApplikation because jkupp was just enlarged.
                        // Only the original half is placed on the motor side, and the rest goes to
                        // jab2.
                        jan2 = jmot + jgetr + 0.5 * pApplikation.J_Kupp / Math.Pow(ign, 2);
                        jab2 = (jkupp - 0.5 * pApplikation.J_Kupp + jtraeg) / Math.Pow(ign, 2);

                        jrichRed = jrich * wirgde / Math.Pow(ign, 2);
                        jan = jan2 + koppG / (cdr + koppG) * jab2;
                        jab = jrichRed + (1.0 - koppG / (cdr + koppG)) * jab2;
                        erMut = jan * jab / (jan + jab);
                    }
                    else
                    {
                        /* falls Antrieb raus  und  (MEC_ANZAHL = 3 /TYP_NR = 8)  also  zwei Kupplungen mit dazwischen geschraubtem Getriebe/>>> Traeger sind starr mit einander gekoppelt  */
                        condition = pApplikation.MEC_ANZAHL == 3;
                        if (condition)
                        {
                            lab = pApplikation.lksk1;
                            lan = pApplikation.lksk2;
                            czr = 1.0 / (1.0 / pApplikation.ksk_C + lab / pApplikation.ksk_C_STAN);
                            czr1 = 1.0 / (1.0 / pApplikation.ksk_C + lan / pApplikation.ksk_C_STAN);
                            gsteif1 = cdr * czr / (cdr + czr);
                            gsteif2 = cdr * czr1 / (cdr + czr1);
                            cdr = gsteif1 + gsteif2;
                            cgetr = pApplikation.CGetriebe;
                            // Here the gear stiffness, not the clutch stiffness, forms the series
                            // spring with the reduced axis stiffness, and it also sets the inertia
                            // split below.
                            cdr = cdr / Math.Pow(ign, 2);
                            czr = cgetr * cdr / (cgetr + cdr);
                            jkupp = 2.0 * pApplikation.ksk_KUPP_TRAEG + pApplikation.ksk_KUPP_TRAEG_STAN * (lab + lan);

                            /* wegen starre Getriebe-Traeger-Kupplung   */
                            jrich += pDbAchse.TRAEG_HUB * arc + (pDbAchse.TRAEG_MOMA + pDbAchse.TRAEG_MOMB) / wirgde;
                            jan2 = jmot + jgetr + 0.5 * jkupp / Math.Pow(ign, 2);
                            jab2 = (0.5 * jkupp + jtraeg) / Math.Pow(ign, 2);

                            jrichRed = jrich * wirgde / Math.Pow(ign, 2);
                            jan = jan2 + cgetr / (cdr + cgetr) * jab2;
                            jab = jrichRed + (1.0 - cgetr / (cdr + cgetr)) * jab2;
                            erMut = jan * jab / (jan + jab);
                        }
                    }
                }
            }
            else
            {
                /* sonstiger Antriebtyp je nach Steifigkeitsverhaeltnissen    */
                condition = (mecTyp == 5);
                if (condition)
                {
                    /* elektr. Zylinder (5); (sehr steife Kugelgewindespindel mit kleiner Steigung )  */
                    /* Parameter  von   ACS Antriebscontrol          */ /* hier wurde der Traeger auch als Muetterchen angesehen  */
                    wirgde = Math.Pow(pDbAchse.SPINDEL_ST, 2) / Math.Pow((2.0 * Math.PI), 2);

                    /* Kugelgewindespindel steht fest    und Traeger laeuft auf Spindel aber dreht nicht mit  >>> somit nur Schlittenbewegung       */
                    jtraeg = pDbAchse.TRAEG_HUB * hub + pDbAchse.TRAEG_SP;
                    jrich += jtraeg / wirgde;
                    // The carrier inertia has already been folded into jrich, so it is zeroed to
                    // avoid counting it twice in jab2.
                    jtraeg = 0.0;
                    steif = pDbAchse.C_STEIF;

                    jan2 = jmot + jgetr + 0.5 * jkupp / Math.Pow(ign, 2);
                    jab2 = (0.5 * jkupp + jtraeg) / Math.Pow(ign, 2);
                    jrichRed = jrich * wirgde / Math.Pow(ign, 2);
                    jan = jan2 + koppG / (steif + koppG) * jab2;
                    jab = jrichRed + (1.0 - koppG / (steif + koppG)) * jab2;
                    erMut = jan * jab / (jan + jab);

                    czr = koppG * steif / (koppG + steif) / Math.Pow(ign, 2);
                }
                else /* elektr. Zylinder (6) ; (weiche Kugelgewindespindel mit grosser Steigung )  */
                {
                    condition = (mecTyp == 6);
                    if (condition)
                    {
                        /* Parameter  von   Ori    */
                        /* hier wird der Traeger ganz normal  mit allen Parametern modelliert    */
                        lan = 0.5 * (pDbAchse.NULL_LAENG - pDbAchse.HUB_RES_AD -
                            pDbAchse.HUB_RES_LD - pDbAchse.LAENG_L13);
                        lab = 0.5 * (pDbAchse.HUB_RES_AD +
                            pDbAchse.HUB_RES_LD + pDbAchse.LAENG_L13);

                        // Uses 2 * lan as computed on the line above, before lan is reassigned
                        // below.
                        arc = pDbAchse.NULL_LAENG + hub - 2 * lan;
                        lan = arc - lab;

                        wirgde = Math.Pow(pDbAchse.WIRK_DURCH, 2) / 4.0;

                        /*      Annahme : antriebsseitiger Traeger dreht nur um seine Hochachse, und
                            *      hat -> keinen Hubanteil (r whaer konstant)       
                            */
                        jtraeg = pDbAchse.TRAEG_MOMA + pDbAchse.TRAEG_MOMB + pDbAchse.TRAEG_HUB * arc * wirgde;


                        /*      effektive Drehsteifigkeit cdr 
                            *      in Reihe geschaltete Drill-Steifigkeiten der Kolben-Stange und des
                            *      Stange-Ventilblock-Mittelteils (mit A1= Zylindervorderseitenflaeche
                            *      = (pi/4) * wirgde; A2 = A1 - Stangenquerschnitt;
                            *      cx1 = E * A1/L_an; cx2 = E * A2/L_ab;
                            *      1/cx = 1/cx1 + 1/cx2; cx = cx1 * cx2/(cx1+cx2);
                            *      cdr = cx*r * r))             
                            */

                        
                        steif = pDbAchse.C_STEIF;
                        scha = 0.025; /*  von Luftzeit 0.05s zu 0.025s bei AD-Zyl. dh bis  10 Bar ergibt nach Luft-Alg.  steif = 0.025*100.0/p1 = 10000N/m */
                        fke = steif / (lab + scha);
                        fge = steif / (lan - scha);
                        gsteif = fke + fge;
                        i1gge = gsteif * wirgde;

                        jan2 = jmot + jgetr + 0.5 * jkupp / Math.Pow(ign, 2.0);
                        jab2 = (0.5 * jkupp + jtraeg) / Math.Pow(ign, 2.0);
                        jrichRed = jrich * wirgde / Math.Pow(ign, 2.0);

                        jan = jan2 + koppG / (i1gge + koppG) * jab2;
                        jab = jrichRed + (1.0 - koppG / (i1gge + koppG)) * jab2;
                        erMut = jan * jab / (jan + jab);

                        czr = koppG * i1gge / (koppG + i1gge) / Math.Pow(ign, 2.0);
                    }
                    else /* Antrieb durch Nachbarachse    */
                    {
                        condition = (mecTyp == 2) | (mecTyp == 7);
                        if (condition)
                        {
                            /* mutterbasierende 1D - 1V - Restachse und 2-systemerweiterter Dhb-Drehtisch   */
                            jrich = pApplikation.JLast / Math.Pow(ermbI, 2.0);

                            // A mass value is used directly as the carrier inertia, with a
                            // conversion factor of 1.
                            jtraeg = pDbAchse.MASSE_KOLB;

                            wirgde = 1.0;
                            steif = pDbAchse.C_STEIF;

                            jan2 = jmot + jgetr + 0.5 * jkupp / Math.Pow(ign, 2.0);
                            jab2 = (0.5 * jkupp + jtraeg) / Math.Pow(ign, 2.0);
                            jrichRed = jrich * wirgde / Math.Pow(ign, 2.0);

                            condition = (mecTyp == 7);
                            // Type 7 puts all of jab2 on the load side without splitting it by
                            // stiffness.
                            if (condition)
                            {
                                jan = jan2;
                                jab = jrichRed + jab2;
                            }
                            else
                            {
                                jan = jan2 + koppG / (steif + koppG) * jab2;
                                jab = jrichRed + (1.0 - koppG / (steif + koppG)) * jab2;
                            }

                            erMut = jan * jab / (jan + jab);

                            czr = koppG * steif / (koppG + steif) / Math.Pow(ign, 2.0);
                        }
                        else /* allg. Testzylinder - rotierender u. linearer Typ   */
                       {
                            // The generic test cylinder overwrites axis stiffness, piston mass,
                            // damping, friction and the svOmega margins. Because of this, Simulate
                            // skips its axis defaults for these axes.
                            ermbI = 1.0;
                            // mtyp comes from Mottyp on the application data, which EvaluateData
                            // does not assign.
                            condition = (mtyp == 2) | (mtyp == 5);
                            if (condition)
                            {
                                /* linearer TZ  kopple starr   */
                                koppG = 1000.0;
                                jkupp = 0.0;
                                pDbAchse.C_STEIF = 1000.0;
                            }
                            else
                            {
                                /* rotierger TZ   kopple starr    */
                                koppG = 100.0;
                                jkupp = 0.0;
                                pDbAchse.C_STEIF = 100.0;
                            }

                            /* einfaches PT2-Modell */
                            /* Parameter von AnlTest  */
                            /* sogar Kolbenmasse ignoriert  */
                            pDbAchse.MASSE_KOLB = 0.0;

                            /* Laempfung */
                            pDbAchse.XSI_ZR = 0.05;

                            /* Reibung  */
                            pDbAchse.REIB_Z2 = 1.0e-6;

                            /* Zusatzzeitkonstanten     */
                            pOmega.rand = -140.0;
                            pOmega.randr = -160.0;
                            pOmega.Ares = 10;	/* Abklingverhalten  */ 
                            pOmega.lagerand = -140.0;

                            jrich = pApplikation.JLast / Math.Pow(ermbI, 2.0);
                            jtraeg = pDbAchse.MASSE_KOLB;

                            wirgde = 1.0;
                            steif = pDbAchse.C_STEIF;

                            jan2 = jmot + jgetr + 0.5 * jkupp / Math.Pow(ign, 2.0);
                            jab2 = (0.5 * jkupp + jtraeg) / Math.Pow(ign, 2.0);
                            jrichRed = jrich * wirgde / Math.Pow(ign, 2);
                            jan = jan2 + koppG / (steif + koppG) * jab2;
                            jab = jrichRed + (1.0 - koppG / (steif + koppG)) * jab2;
                            erMut = jan * jab / (jan + jab);


                            czr = koppG * steif / (koppG + steif) / Math.Pow(ign, 2.0);
                        } /* <- allg. Testzylinder - rotierender u. linearer Typ   */
                    }  /* <- Antrieb durch Nachbarachse   */
                } /* <- elektr. Zylinder (6) ; (weiche Kugelgewindespindel mit grosser Steigung  */
            } /*  <- elektr. Zylinder (5); (sehr steife Kugelgewindespindel mit kleiner Steigung  */

            pAbtrieb.czr = czr;
            // The damping coefficient is 2·ξ·√(m·c). For example, ξ = 0.05, erMut = 1e-4 and czr =
            // 100 give 2 · 0.05 · 0.1 = 0.01.
            pAbtrieb.bzr = 2.0 * pDbAchse.XSI_ZR * Math.Sqrt(erMut * pAbtrieb.czr);

            pAbtrieb.Jan = jan;
            pAbtrieb.Jab = jab;

            pAbtrieb.bab = pDbAchse.REIB_Z2 * wirgde / Math.Pow(ign, 2.0);
            // ban is the load side friction reduced by a factor of 1e-6.
            pAbtrieb.ban = pDbAchse.REIB_Z2 * wirgde / Math.Pow(ign, 2.0) * 1.0e-6;

            
        }

        #endregion
    }
}
