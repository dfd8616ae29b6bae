/*
 * Derives current, speed and position controller settings for a drive by copying motor, converter
 * and axis data into structs and passing them by reference to routines in the native
 * Regleroptimierung16.dll. Simulate first runs DataEvaluation, which builds application data and
 * has datenaufbereitung reduce the axis mechanics to a two-mass model referred to the motor shaft,
 * filling sAbtrieb and, for some axes, sOmega. It then shifts the sOmega values by a percentage
 * and calls the current routine, then a speed routine, then the position routine, passing the same
 * structs to each in turn. DataEvaluation also stores an inertia ratio in an instance field, so
 * InertiaRatio reflects the most recent Simulate or GetTorqueFeedForewardFactor call.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DataAccess
{
    /// <summary>
    /// Calls the simulation functions stromregler(), optidrehzahlregler() and optilageregler()
    /// from the external DLL Regleroptimierung16.dll.
    /// </summary>
    [Obsolete("Use Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoop.Domain.ClosedLoopSimulationFactory instead")]
    public class SimulationManager
    {
        #region structs

        /// <summary>
        /// Passed by ref to the speed and position routines. DataEvaluation returns it zeroed
        /// unless the default mechanics branch of datenaufbereitung fills it, and Simulate treats
        /// rand == 0 as not filled.
        /// </summary>
        public struct sOmega
        {
            public double rand;         /* Randvektorradius            */
            public double randr;        /* Randvektorphasenwinkel      */
            public double Ares;         /* Amplitudenabstand           */
            /// <summary>
            /// Filled from axisData.PhaseLoad in Simulate's fallback, or set to -140 by the default
            /// branch of datenaufbereitung.
            /// </summary>
            public double lagerand;
        };

        /// <summary>
        /// Marshalled by ref to the native routines, so the field order and types must stay as they
        /// are. Built only by CreateSvMotor.
        /// </summary>
        struct sMotor
        {
            public double RotorInertia;         /* Rotorträgheitsmoment             */
            public double StatorResistance;     /* Ständerwiderstand                */
            /// <summary>
            /// Holds henries, because CreateSvMotor divides the millihenry input by 1000.
            /// </summary>
            public double StatorInductance;     /* Ständerinduktivität              */
            public double BackEmfConstant;      /* EMK-Konstante                    */
            public double TorqueConstant;       /* Drehmomentkonstante              */
            public int MotorType;               /* Motorentyp                       */
        };

        /// <summary>
        /// Filled one-for-one from ControllerData by CreateSvUmrichter and passed by ref to every
        /// native routine, so the field order must stay as it is.
        /// </summary>
        struct sUmrichter
        {
            public double Resistance;           /* Innenwiderstand                     */
            public double CurrentSamplingTime;  /* Stromregler-Abtastzeit              */
            public double VelocitySamplingTime; /* Geschwindigkeitsregler-Abtastzeit   */
            public double PositionSamplingTime; /* Positionsregler-Abtastzeit          */
            public double Kv_Lauf_min;  /* Mindest-P-Teil-Verstärkung, Drehzahlregler    */
            public double Kv_Lauf_max;  /* Maximale P-Teil-Verstärkung, Drehzahlregler   */
            public double KvNominal;    /* Stellwert P-Teil-Verstärkung (0..1)           */
            public double Tnv_Lauf_min; /* Mindest-Vorhaltzeit, Drehzahlregler           */
            public double Tnv_Lauf_max; /* Maximale Vorhaltzeit, Drehzahlregler          */
            public double TnvNominal;   /* Stellwert Vorhaltzeit (0..1)                  */
            public double KStrom;       /* Verstärkungsfaktor Ucos->i                    */
            public double KDreh;        /* Verstärkungsfaktor ucos->Omega                */
            public double KLage;        /* Verstärkungsfaktor ucos->l                    */
        };

        /// <summary>
        /// Starts zeroed and is filled by stromregler. Simulate and SimulateCurrentController halve
        /// both gains for a 48 V load voltage with motor type 1, and Simulate does this before the
        /// speed routines run.
        /// </summary>
        struct sStrom
        {
            public double CurrentIntegralGain;      /* Stromregler-Verstärkung       */
            public double CurrentIntegralTime;      /* Stromregler-Vorhaltzeit       */
            public double CurrentIntegralGainMax;   /* Max.Stromregler-Verstärkung   */
            public double CurrentIntegralTimeMax;   /* Max.Stromregler-Vorhaltzeit   */
        };

        /// <summary>
        /// PositionGainValue is set to 1.0 before optilageregler runs, and PositionGainMax is read
        /// back as the position result.
        /// </summary>
        struct sLage
        {
            public double PositionGainValue;    /* Lageregler-Verstärkung        */
            public double PositionGainMax;      /* Max.Lageregler-Verstärkung    */
        }

        /// <summary>
        /// Simulate writes Tfilt and TMess before the speed routine runs and reads KvMax, TnvMax
        /// and Tfilt back afterwards; the two time values are multiplied by 1000 in the result.
        /// </summary>
        struct SpeedControllerParams
        {
            public double Kv;           /* Drehzahlregler-Verstärkung    */
            public double Tnv;          /* Drehzahlregler-Vorhaltzeit    */
            public double Tfilt;        /* Fiterzeitkonstante            */
            public double KvMax;        /* Max.Drehzahlregler-Verstärkung */
            public double TnvMax;       /* Max.Drehzahlregler-Vorhaltzeit */
            public double TMess;        /* Messzeit für Beschl.+Drehzahl  */
        };

        /// <summary>
        /// Produced by datenaufbereitung. InertiaNeg receives the drive-side total inertia and
        /// InertiaPos the load-side total; GetTorqueFeedForewardFactor and the inertia ratio both
        /// use their sum.
        /// </summary>
        public struct sAbtrieb       /* Schwingungsfaehiges Ersatzmodell vom Abtrieb */
        {
            public double FrictionDampingNeg;
            public double FrictionDampingPos;
            public double InertiaNeg;
            public double InertiaPos;   /* Massenträgheiten */
            public double DampingResonance;
            public double StiffnessResonance;
        };

        /// <summary>
        /// Intermediate data built in DataEvaluation. JGetriebe is always 0, Masse and Hub are set
        /// only for linear axes, and JLast only for rotary ones.
        /// </summary>
        public struct sApplikation
        {
            public double JMotor;
            public double JGetriebe;
            public double IGetriebe;
            public double Masse;
            public double JLast;
            public double Hub;
            public double CKupp;
            public double JKupp;
            public int Mottyp;
        };

        /// <summary>
        /// Taken from axisData.DbAchse as a struct copy, so the overwrites in the default branch of
        /// datenaufbereitung change only that copy.
        /// </summary>
        public struct sDbAchse
        {
            public int MEC_TYP;         /* Mechanik-Typ */
            public int ZYL_DURCH;       /* Zylinderdurchmesser */
            public double NULL_LAENG;   /* Nullhublänge Zylinder */
            public double LAENG_L13;    /* Länge L13 */
            public double LAENG_L14;    /* Länge L14 */
            public double LAENG_L06;    /* Länge L06 */
            public double HUB_RES_AD;   /* Länge des Hubreservers bei AD-Seite */
            public double HUB_RES_LD;   /* Länge des Hubreservers bei LD-Seite */
            public double WIRK_DURCH;   /* Wirkdurchmesser bei Gewindetrieb und Zahnriemen */
            public double TRAEG_HUB;    /* Trägheitsmoment pro Hubfäche */
            public double TRAEG_MOMA;   /* Trägheitsmoment normiert auf 1 Lenker1 */
            public double TRAEG_MOMB;   /* Trägheitsmoment normiert auf 1 Lenker2 */
            public double TRAEG_SP;     /* Trägheitsmoment des Joches/der Spindel/Riemenspanner */
            public double SPINDEL_ST;   /* Steigung der Spindel */
            public double C_STEIF;      /* Steifigkeit mechanische Struktur */
            public double XSI_ZR;       /* Dämpfung mech. Struktur (Zahnriemenmechanik) */
            public double MASSE_KOLB;   /* Masse des bewegten Teils */
            public double MASSE_STAN;   /* Masse der feststehenden Stangen je Hub */
            public double REIB_Z1;      /* Viskose Reibung (geschwindigkeitsproportional) */
            public double REIB_Z2;      /* Coulombsche Reibung (konstant pos & neg.) */
            public double ERMB_I;       /* Faktor für die Drehzahlverminderung */
            public double F_DAUER;      /* max. dauerhaft zulässige Kraft */
            public double M_MAX_K;      /* max. dauerhaft zulässiges Drehmoment f. d. Kupplung in NM */
            /// <summary>
            /// On rotary axes, the values 2 and 7 make DataEvaluation use the internal gear ratio
            /// alone.
            /// </summary>
            public double ACHS_PPV;
        };

        #endregion structs

        #region attributes

        /// <summary>
        /// Rewritten by every DataEvaluation call and left at 0 when the motor inertia is 0.
        /// </summary>
        private double inertiaRatio;
        public double InertiaRatio
        {
            get { return this.inertiaRatio; }
        }

        #endregion attributes

        #region DLLImports

        // Wrapper for Matlab file stromregler.c.lib
        [DllImport("Regleroptimierung16.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        static extern int stromregler(ref sMotor pMotor, ref sUmrichter pUmrichter,
                                      ref sStrom pStrom);

        // Wrapper for Matlab file optidrehzahlregler.c.lib
        [DllImport("Regleroptimierung16.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        static extern int optidrehzahlregler(ref sAbtrieb pAbtrieb, 
                                             ref sMotor pMotor, 
                                             ref sUmrichter pUmrichter,
                                             ref sStrom pStrom, 
                                             ref SpeedControllerParams pDrehzahl, 
                                             ref sOmega pOmega);

        // Wrapper for Matlab file drehzahlregler.c.lib
        [DllImport("Regleroptimierung16.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        static extern int drehzahlregler(ref sAbtrieb pAbtrieb, 
                                         ref sMotor pMotor, 
                                         ref sUmrichter pUmrichter,
                                         ref sStrom pStrom, 
                                         ref SpeedControllerParams pDrehzahl, 
                                         ref sOmega pOmega);

        // Wrapper for Matlab file optilageregler.c.lib
        [DllImport("Regleroptimierung16.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        static extern int optilageregler(ref sAbtrieb pAbtrieb, 
                                         ref sMotor pMotor, 
                                         ref sUmrichter pUmrichter,
                                         ref sStrom pStrom, 
                                         ref SpeedControllerParams pDrehzahl, 
                                         ref sLage pLage, 
                                         ref sOmega pOmega);

        #endregion DLLImports

        #region constants

        private const double M_PI = 3.141592653589793;

        #endregion constants

        #region public methods

        /// <summary>
        /// Hands the plug-in path and the DLL name to DependencyLoader. The DllImport declarations
        /// above resolve the library by that same file name.
        /// </summary>
        public static void LoadDependencies(string pluginPath)
        {
            DependencyLoader.LoadDll(pluginPath, "Regleroptimierung16.dll");
        }

        /// <summary>
        /// Returns current, speed and position results from one pass through the mechanics model
        /// and the three native routine calls. percent moves the sOmega values around their base,
        /// and optimize chooses between optidrehzahlregler and drehzahlregler.
        /// </summary>
        public ClosedLoopData Simulate(ControllerData controllerData, MotorData motorData, AxisData axisData, double axisLength, 
                                       double gearRatioIntern, double gearRatioExtern, double weight, double filterTime, 
                                       bool optimize, int percent)
        {
            // The structs without initialisers are out arguments of DataEvaluation. The others are
            // zeroed because the native routines receive them by ref.
            sApplikation sApplikation;
            sAbtrieb sAbtrieb;
            sStrom sStrom = new sStrom();
            SpeedControllerParams sDrehzahl = new SpeedControllerParams();
            sLage sLage = new sLage();
            sOmega sOmega;


            DataEvaluation(controllerData, motorData, axisData, axisLength, gearRatioIntern, gearRatioExtern, weight,
                           out sApplikation, out sAbtrieb, out sOmega);

            const double dampingMaxMs = 20;
            const double stddevRandVectorAbsRad = 20;

            // A rand of 0 means datenaufbereitung did not set sOmega, so the base values come from
            // the axis phase and amplitude data instead.
            if (sOmega.rand == 0.0)
            {
                sOmega.rand = axisData.PhaseDrive;
                sOmega.randr = axisData.PhaseSlide;
                sOmega.Ares = (double)axisData.StoerMmaxdB;
                sOmega.lagerand = axisData.PhaseLoad;
            }
            // Adds (percent − 50) × 0.2 to Ares. For example, percent 50 leaves it unchanged, 100
            // adds 10 and 0 subtracts 10.
            sOmega.Ares = ((dampingMaxMs * percent / 100.0) + sOmega.Ares) - (dampingMaxMs / 100.0 * 50.0);
            // Moves rand the opposite way by (50 − percent) × 0.2. For example, percent 100
            // subtracts 10 and percent 0 adds 10, around the same midpoint of 50.
            sOmega.rand = (-((stddevRandVectorAbsRad * percent) / 100.0)) + sOmega.rand + ((stddevRandVectorAbsRad / 100.0) * 50.0);

            sMotor sMotor = CreateSvMotor(motorData);
            sUmrichter sUmrichter = CreateSvUmrichter(controllerData);

            // Runs first so that sStrom holds current-controller values before the speed and
            // position routines receive it.
            stromregler(ref sMotor, ref sUmrichter, ref sStrom);

            // An exact floating-point comparison. A load voltage of 47.999 would skip the halving.
            if (controllerData.LoadVoltage == 48.0 && motorData.Motortype == 1)
            {
                sStrom.CurrentIntegralGain /= 2.0;
                sStrom.CurrentIntegralGainMax /= 2.0;
            }

            // Tfilt is an input here and is also reported back multiplied by 1000.
            sDrehzahl.Tfilt = filterTime;
            sDrehzahl.TMess = motorData.TMess;
            // Starting gain given to optilageregler.
            sLage.PositionGainValue = 1.0;
            // Both speed routines take the same six structs, so only the routine that is called
            // changes.
            if (optimize)
            {
                optidrehzahlregler(ref sAbtrieb, ref sMotor, ref sUmrichter, ref sStrom, ref sDrehzahl, ref sOmega);
            }
            else
            {
                drehzahlregler(ref sAbtrieb, ref sMotor, ref sUmrichter, ref sStrom, ref sDrehzahl, ref sOmega);
            }
            // Always runs after the speed routine and receives sDrehzahl together with the results
            // of the earlier calls.
            optilageregler(ref sAbtrieb, ref sMotor, ref sUmrichter, ref sStrom, ref sDrehzahl, ref sLage, ref sOmega);

            // Gains are passed unscaled and the three time values are multiplied by 1000. For
            // example, a TnvMax of 0.004 is reported as 4.
            return new ClosedLoopData(sStrom.CurrentIntegralGainMax, sStrom.CurrentIntegralTimeMax * 1000, 
                                      sLage.PositionGainMax, 
                                      sDrehzahl.KvMax, sDrehzahl.TnvMax * 1000, sDrehzahl.Tfilt * 1000);
        }

        /// <summary>
        /// Runs only the current routine, with the same 48 V halving rule as Simulate. Zeros fill
        /// the speed and position slots of the result, and neither DataEvaluation nor inertiaRatio
        /// is touched.
        /// </summary>
        public ClosedLoopData SimulateCurrentController(ControllerData controllerData, MotorData motorData)
        {
            sMotor sMotor = CreateSvMotor(motorData);
            sUmrichter sUmrichter = CreateSvUmrichter(controllerData);

            sStrom sStrom = new sStrom();

            stromregler(ref sMotor, ref sUmrichter, ref sStrom);

            if (controllerData.LoadVoltage == 48.0 && motorData.Motortype == 1)
            {
                sStrom.CurrentIntegralGain /= 2.0;
                sStrom.CurrentIntegralGainMax /= 2.0;
            }

            return new ClosedLoopData(sStrom.CurrentIntegralGainMax, sStrom.CurrentIntegralTimeMax * 1000, 0, 0, 0.0, 0);
        }

        /// <summary>
        /// Copies the converter values field by field with no unit conversion.
        /// </summary>
        private static sUmrichter CreateSvUmrichter(ControllerData controllerData)
        {
            return new sUmrichter()
            {
                Resistance = controllerData.InternalResistance,
                CurrentSamplingTime = controllerData.SamplingTimeCurrent,
                VelocitySamplingTime = controllerData.SamplingTimeVelocity,
                PositionSamplingTime = controllerData.SamplingTimePosition,
                Kv_Lauf_min = controllerData.KvMinimum,
                Kv_Lauf_max = controllerData.KvMaximum,
                KvNominal = controllerData.VelocityGain,
                Tnv_Lauf_min = controllerData.TnvMinimum,
                Tnv_Lauf_max = controllerData.TnvMaximum,
                TnvNominal = controllerData.VelocityIntegralTime,
                KStrom = controllerData.KStrom,
                KDreh = controllerData.KDreh,
                KLage = controllerData.KLage
            };
        }

        /// <summary>
        /// Only the inductance is converted. For example, 2.5 mH becomes 0.0025 H.
        /// </summary>
        private static sMotor CreateSvMotor(MotorData motorData)
        {
            return new sMotor()
            {
                RotorInertia = motorData.RotationInertia,
                StatorResistance = motorData.StatorResistance,
                StatorInductance = motorData.StatorInductance / 1000.0,    // Convert from mH to H
                BackEmfConstant = motorData.Emk,
                TorqueConstant = motorData.TorqueConstant,
                MotorType = motorData.Motortype
            };
        }

        /// <summary>
        /// Builds the application data from the inputs, reduces it through datenaufbereitung into
        /// the drive model, and stores the inertia ratio as a side effect.
        /// </summary>
        public void DataEvaluation(ControllerData controllerData, MotorData motorData, AxisData axisData, double axisLength, 
                                   double gearRatioIntern, double gearRatioExtern, double weight, out sApplikation sApplikation, out sAbtrieb svAbtrieb, out sOmega svOmega)
        {
            sApplikation = new sApplikation();
            svAbtrieb = new sAbtrieb();
            svOmega = new sOmega();

            // Copying the struct keeps the default-branch overwrites in datenaufbereitung away
            // from axisData.
            sDbAchse DbAchse = axisData.DbAchse;
            sApplikation.JMotor = motorData.RotationInertia;
            // Gear inertia is always 0 here, so MASSE_1 in datenaufbereitung contains only the
            // motor and half the coupling inertia.
            sApplikation.JGetriebe = 0.0;

            //Data evaluation of mass, motor and gear inertia and travel
            sApplikation.IGetriebe = gearRatioIntern * gearRatioExtern;
            // Linear axes take weight as a mass in kg and convert the length from mm to m, so 300
            // mm becomes 0.3 m. Rotary axes take weight as an inertia in kg·cm², so 250 becomes
            // 0.025 kg·m².
            if (axisData.Linear)
            {
                sApplikation.Masse = weight;   //Load mass [kg]
                sApplikation.Hub = axisLength * 1e-3;    //Axis length [mm] in [m]
            }
            else
            {
                sApplikation.JLast = weight * 1e-4;  //Load mass inertia [kg*cm²] in [kg*m²]
                // Replaces the product of both ratios with the internal ratio. For example, with
                // internal 5 and external 3 the ratio is 5 instead of 15.
                if ((axisData.DbAchse.ACHS_PPV == 2) || (axisData.DbAchse.ACHS_PPV == 7))
                {
                    sApplikation.IGetriebe = gearRatioIntern;
                }
            }

            //Data evaluation of coupling
            sApplikation.CKupp = axisData.CKupp;
            sApplikation.JKupp = axisData.JKupp;

            //Data evaluation of rotary motors
            sApplikation.Mottyp = motorData.Motortype;

            // The return value is always 0 and is ignored.
            datenaufbereitung(ref DbAchse, ref sApplikation, ref svAbtrieb, ref svOmega);

            // Total model inertia over motor inertia. For example, InertiaNeg 2e-4 plus InertiaPos
            // 6e-4 over JMotor 1e-4 gives 8.
            this.inertiaRatio = 0.0;
            if (sApplikation.JMotor != 0.0)
            {
                this.inertiaRatio = (svAbtrieb.InertiaNeg + svAbtrieb.InertiaPos) / sApplikation.JMotor;
            }
        }

        #endregion public methods

        /// <summary>
        /// Reruns DataEvaluation, which also updates InertiaRatio, then returns 0.175 × total model
        /// inertia / torque constant. For example, a total of 8e-4 with a torque constant of 0.5
        /// gives 2.8e-4.
        /// </summary>
        public double GetTorqueFeedForewardFactor(ControllerData controllerData, MotorData motorData, AxisData axisData, double axisLength, double gearRatioIntern, double gearRatioExtern, double weight)
        {
            sApplikation sApplikation;
            sAbtrieb svAbtrieb;
            sOmega svOmega;

            DataEvaluation(controllerData, motorData, axisData, axisLength, gearRatioIntern, gearRatioExtern, weight,
                           out sApplikation, out svAbtrieb, out svOmega);

            return 0.175 * (svAbtrieb.InertiaPos + svAbtrieb.InertiaNeg) / motorData.TorqueConstant;
        }

        #region private methods

        /// <summary>
        /// Reduces the axis mechanics to a two-mass oscillator referred to the motor shaft.
        /// Mechanics types 4, 5 and 6 each set the load mass, the shared inertia, the mass-to-shaft
        /// factor and the structure stiffness. Any other type goes through a default branch that,
        /// for unlisted cylinder diameters, overwrites pDbAchse fields and pOmega. Always returns
        /// 0.
        /// </summary>
        private int datenaufbereitung(ref sDbAchse pDbAchse, ref sApplikation pApplikation, ref sAbtrieb pAbtrieb, ref sOmega pOmega)
        {
            /* Mechanik und Applikation */
            int MEC_TYP = pDbAchse.MEC_TYP;             /* Typ der Mechanik                               */
            int ZYL_DURCH = pDbAchse.ZYL_DURCH;         /* Zylinderdurchmesser                            */
            int MOT_TYP = pApplikation.Mottyp;          /* Motortyp                                       */
            double ERMB_I = pDbAchse.ERMB_I;            /* Übersetzung der Struktur                       */
            double HUB = pApplikation.Hub;              /* Hublänge                                       */
            double JMot = pApplikation.JMotor;          /* Motorträgheit                                  */
            double IGetr = pApplikation.IGetriebe;      /* Übersetzung des Getriebes                      */
            double JGetr = pApplikation.JGetriebe;      /* Trägheit des Getriebes                         */
            double CKUPP = pApplikation.CKupp;          /* Kupplungssteifigkeit [Nm/rad]                  */
            double JKUPP = pApplikation.JKupp;          /* Kupplungsträgheit                              */

            /* Keine Kupplungssteifigkeit angegeben: starre Verbindung */
            if (CKUPP < 0.01)
            {
                // The series stiffness then comes out close to the structure stiffness. For
                // example, C_STRUKTUR 100 gives 100·1e6/(1e6+100) ≈ 99.99.
                CKUPP = 1e6;
                JKUPP = 0.0;
            }

            // For example, MASSE_KOLB 1, MASSE_STAN 2 per metre, HUB 0.5 and Masse 3 give 1 + 1 +
            // 3 = 5. The default branch replaces this value.
            double MASSE_LAST = pDbAchse.MASSE_KOLB + pDbAchse.MASSE_STAN * HUB + pApplikation.Masse; /* Abtriebsseitige Masse */
            double TRAEG_ANTEIL;    /* Trägheitsanteil, der auf Kupplung und Struktur aufgeteilt wird */
            double FAKTOR;          /* Umrechnung der Abtriebsmasse auf die Motorwelle                */
            double C_STRUKTUR;      /* Ersatzsteifigkeit der mechanischen Struktur                    */

            if (MEC_TYP == 4)
            {
                double LAENG_AD = pDbAchse.LAENG_L13 + pDbAchse.LAENG_L14 + pDbAchse.HUB_RES_AD;
                double LAENG_LD = pDbAchse.LAENG_L13 + pDbAchse.LAENG_L14 + pDbAchse.HUB_RES_LD;
                // LAENG_GES adds twice the stroke to this length, and LAENG_K is a quarter of it.
                double LAENG_NULL = 2.0 * (LAENG_AD + LAENG_LD) + M_PI * pDbAchse.WIRK_DURCH + pDbAchse.LAENG_L06;
                double LAENG_GES = LAENG_NULL + 2.0 * HUB;
                double LAENG_K = LAENG_NULL / 4.0;
                // The two spans LAENG_K + HUB and RR − HUB together add up to LAENG_GES, and each
                // span's stiffness is C_STEIF divided by its length.
                double RR = LAENG_GES - LAENG_K;

                // Equals the square of half the diameter. For example, WIRK_DURCH 0.04 gives
                // 0.0004, which converts a mass into a shaft inertia.
                FAKTOR = Math.Pow(pDbAchse.WIRK_DURCH, 2.0) / 4.0;
                TRAEG_ANTEIL = 0.5 * pDbAchse.TRAEG_MOMA;
                // The inertia terms are divided by FAKTOR so that the later multiplication by
                // FAKTOR in MASSE_ZR turns them back into inertias.
                MASSE_LAST = MASSE_LAST + pDbAchse.TRAEG_HUB * LAENG_GES + (0.5 * pDbAchse.TRAEG_MOMA + pDbAchse.TRAEG_MOMB) / FAKTOR;

                double CF = pDbAchse.C_STEIF / (LAENG_K + HUB);
                double CR = pDbAchse.C_STEIF / (RR - HUB);
                // The two span stiffnesses are summed and then referred to the shaft with the same
                // factor as the mass.
                C_STRUKTUR = (CF + CR) * FAKTOR;
            }
            else if (MEC_TYP == 5)
            {
                // Equals (lead / 2π)². For example, SPINDEL_ST 0.01 gives about 2.53e-6.
                FAKTOR = Math.Pow(pDbAchse.SPINDEL_ST, 2.0) / Math.Pow(2.0 * M_PI, 2.0);
                TRAEG_ANTEIL = pDbAchse.TRAEG_HUB * HUB + pDbAchse.TRAEG_SP;
                C_STRUKTUR = pDbAchse.C_STEIF;
            }
            else if (MEC_TYP == 6)
            {
                // R13 and L13 each take half of the sums shown, and LAENG_GES is reduced by twice
                // R13.
                double R13 = 0.5 * (pDbAchse.NULL_LAENG - pDbAchse.HUB_RES_AD - pDbAchse.HUB_RES_LD - pDbAchse.LAENG_L13);
                double L13 = 0.5 * (pDbAchse.HUB_RES_AD + pDbAchse.HUB_RES_LD + pDbAchse.LAENG_L13);
                double LAENG_GES = pDbAchse.NULL_LAENG + HUB - 2.0 * R13;
                double LAENG_K = L13;
                double RR = LAENG_GES - LAENG_K;

                FAKTOR = Math.Pow(pDbAchse.WIRK_DURCH, 2.0) / 4.0;
                // Unlike type 4, the TRAEG_HUB term is scaled by FAKTOR here and counted in the
                // shared inertia rather than in the load mass.
                TRAEG_ANTEIL = pDbAchse.TRAEG_MOMA + pDbAchse.TRAEG_MOMB + pDbAchse.TRAEG_HUB * LAENG_GES * FAKTOR;

                double CF = pDbAchse.C_STEIF / (LAENG_K + HUB);
                double CR = pDbAchse.C_STEIF / (RR - HUB);
                C_STRUKTUR = (CF + CR) * FAKTOR;
            }
            else
            {
                // Diameters 20, 25 and 32 keep the database values. Any other diameter sets ERMB_I
                // to 1 and replaces the stiffness, mass, damping, friction and pOmega with fixed
                // values, using a stiffness of 1000 for motor type 2 and 100 otherwise.
                switch (ZYL_DURCH)
                {
                    case 20:
                    case 25:
                    case 32:
                        break;
                    default:
                        ERMB_I = 1.0;
                        if (MOT_TYP == 2)
                        {
                            CKUPP = 1000.0;                         /* Kupplungssteifigkeit                      */
                            JKUPP = 0.0;                            /* Traegheitsmoment der Kupplung             */

                            pDbAchse.C_STEIF = 1000.0;              /* Steifigkeit mechanische Struktur          */
                        }
                        else
                        {
                            CKUPP = 100.0;
                            JKUPP = 0.0;

                            pDbAchse.C_STEIF = 100.0;
                        }
                        pDbAchse.MASSE_KOLB = 0.0;                  /* Masse des bewegten Teils                  */
                        pDbAchse.XSI_ZR = 0.05;                     /* Daempfung mech. Struktur                  */
                        pDbAchse.REIB_Z2 = 0.000001;                /* Coulombsche Reibung                       */

                        // Because rand is non-zero after this, Simulate skips its fallback to the
                        // axis phase values.
                        pOmega.rand = -140.0;
                        pOmega.randr = -160.0;
                        pOmega.Ares = 10.0;
                        pOmega.lagerand = -140.0;
                        break;
                }
                // Replaces the earlier MASSE_LAST, so the stroke masses and Masse are not used
                // here. For example, JLast 0.025 with ERMB_I 2 gives 0.00625; with ERMB_I forced
                // to 1 it stays 0.025.
                MASSE_LAST = pApplikation.JLast / Math.Pow(ERMB_I, 2.0);    /* Umrechnung von J in Masse */
                // Zero when the unlisted-diameter overrides have run.
                TRAEG_ANTEIL = pDbAchse.MASSE_KOLB;
                FAKTOR = 1.0;
                C_STRUKTUR = pDbAchse.C_STEIF;
            }

            /***********************************************************
             *    Zweimassenschwinger auf die Motorwelle bezogen        *
             ***********************************************************/
            double MASSE_1 = JMot + JGetr + 0.5 * JKUPP / Math.Pow(IGetr, 2.0);         /* Antriebsträgheit   */
            // Each side of the coupling takes half its inertia, and every term is divided by
            // IGetr² to refer it to the motor shaft. For example, JKUPP 2e-4 with IGetr 2 puts
            // 2.5e-5 on each side.
            double MASSE_2 = (0.5 * JKUPP + TRAEG_ANTEIL) / Math.Pow(IGetr, 2.0);       /* Aufzuteilende Trägheit */
            double MASSE_ZR = MASSE_LAST * FAKTOR / Math.Pow(IGetr, 2.0);                /* Abtriebsträgheit   */

            // MASSE_2 is split by CKUPP/(C_STRUKTUR + CKUPP). For example, CKUPP 1e6 against
            // C_STRUKTUR 100 assigns almost all of it to the drive side.
            double MASSE_AN = MASSE_1 + CKUPP / (C_STRUKTUR + CKUPP) * MASSE_2;          /* Antriebsseitige Gesamtträgheit */
            double MASSE_AB = MASSE_ZR + (1.0 - CKUPP / (C_STRUKTUR + CKUPP)) * MASSE_2; /* Abtriebsseitige Gesamtträgheit */
            // The reduced mass of the two sides. For example, 2e-4 and 6e-4 give 1.2e-7 / 8e-4 =
            // 1.5e-4.
            double MASSE_AGQ = MASSE_AN * MASSE_AB / (MASSE_AN + MASSE_AB);

            /***********************************************************
             *    Übergabe der Modellparameter                          *
             ***********************************************************/
            pAbtrieb.StiffnessResonance = CKUPP * C_STRUKTUR / (CKUPP + C_STRUKTUR);
            // The coupling and structure springs act in series, so 1000 and 1000 give 500. Damping
            // is 2ξ√(m·c); for example, ξ 0.05 with m 1.5e-4 and c 500 gives about 0.0274.
            pAbtrieb.DampingResonance = 2.0 * pDbAchse.XSI_ZR * Math.Sqrt(MASSE_AGQ * pAbtrieb.StiffnessResonance);
            pAbtrieb.InertiaNeg = MASSE_AN;
            pAbtrieb.InertiaPos = MASSE_AB;
            // Both friction values are scaled by FAKTOR, and the Neg value is one millionth of the
            // Pos value.
            pAbtrieb.FrictionDampingPos = pDbAchse.REIB_Z2 * FAKTOR;
            pAbtrieb.FrictionDampingNeg = pDbAchse.REIB_Z2 * FAKTOR * 1e-6;

            return (0);
        }

        #endregion private methods

    }

};
