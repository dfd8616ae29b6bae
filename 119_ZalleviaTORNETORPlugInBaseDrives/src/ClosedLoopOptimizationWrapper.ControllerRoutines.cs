// The calls of the wrapper that SimulationManager (170) makes. The current and speed controller routines are this
// assembly's own code (Module1); the optimising routines are in the native optimiser library Regleroptimierung16.dll.
using System.Runtime.InteropServices;

namespace Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization
{
    public partial class ClosedLoopOptimizationWrapper
    {
        private const string OptimiserLibrary = "Regleroptimierung16.dll";

        [DllImport(OptimiserLibrary, CallingConvention = CallingConvention.Cdecl, EntryPoint = "optidrehzahlregler")]
        private static extern int NativeOptiDrehzahlregler(ref Abtrieb abtrieb, ref Motor motor, ref Umrichter umrichter,
                                                            ref Strom strom, ref Drehzahl drehzahl, ref Omega omega);

        [DllImport(OptimiserLibrary, CallingConvention = CallingConvention.Cdecl, EntryPoint = "optilageregler")]
        private static extern int NativeOptiLageregler(ref Abtrieb abtrieb, ref Motor motor, ref Umrichter umrichter,
                                                        ref Strom strom, ref Drehzahl drehzahl, ref Lage lage, ref Omega omega);

        /// <summary>Current controller (PI) for the motor and converter; fills strom.</summary>
        public static unsafe int Stromregler(ref Motor motor, ref Umrichter umrichter, ref Strom strom)
        {
            lock (lockObject)
            {
                fixed (Motor* pMotor = &motor)
                fixed (Umrichter* pUmrichter = &umrichter)
                fixed (Strom* pStrom = &strom)
                {
                    return global::Module1.stromregler(pMotor, pUmrichter, pStrom);
                }
            }
        }

        /// <summary>Speed controller by the symmetric optimum; fills the gains of drehzahl.</summary>
        public static unsafe int Drehzahlregler(ref Abtrieb abtrieb, ref Motor motor, ref Umrichter umrichter, ref Strom strom,
                                                ref Drehzahl drehzahl, ref Omega omega)
        {
            lock (lockObject)
            {
                fixed (Abtrieb* pAbtrieb = &abtrieb)
                fixed (Motor* pMotor = &motor)
                fixed (Umrichter* pUmrichter = &umrichter)
                fixed (Strom* pStrom = &strom)
                fixed (Drehzahl* pDrehzahl = &drehzahl)
                fixed (Omega* pOmega = &omega)
                {
                    return global::Module1.drehzahlregler(pAbtrieb, pMotor, pUmrichter, pStrom, pDrehzahl, pOmega);
                }
            }
        }

        /// <summary>Speed controller optimised against the stability margins in omega; 0 on success.</summary>
        public static int OptiDrehzahlregler(ref Abtrieb abtrieb, ref Motor motor, ref Umrichter umrichter, ref Strom strom,
                                             ref Drehzahl drehzahl, ref Omega omega)
        {
            lock (lockObject)
            {
                return NativeOptiDrehzahlregler(ref abtrieb, ref motor, ref umrichter, ref strom, ref drehzahl, ref omega);
            }
        }

        /// <summary>Position controller gain for the tuned speed loop; 0 on success.</summary>
        public static int OptiLageregler(ref Abtrieb abtrieb, ref Motor motor, ref Umrichter umrichter, ref Strom strom,
                                         ref Drehzahl drehzahl, ref Lage lage, ref Omega omega)
        {
            lock (lockObject)
            {
                return NativeOptiLageregler(ref abtrieb, ref motor, ref umrichter, ref strom, ref drehzahl, ref lage, ref omega);
            }
        }
    }
}
