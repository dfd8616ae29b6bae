/* Stand-in for Regleroptimierung16.dll, the native closed-loop optimiser of the drives (parts 119/170 call
   optidrehzahlregler and optilageregler through ClosedLoopOptimizationWrapper; the older part 257 imports all four
   routines). Mapped under Mono by the importing assemblies' .dll.config files.
   stromregler and drehzahlregler follow the managed routines of part 119 (Module1). The two optimising routines design
   the loops from their inputs: the speed PI controller so that the open-loop phase at the gain crossover equals the
   phase target rand (degrees) of sOmega and the gain margin is at least Ares (dB); the position P controller so that
   its open-loop phase at crossover equals lagerand. They read only the fields both structure generations share. */
#include <math.h>

#ifndef M_PI
#define M_PI 3.14159265358979323846
#endif

typedef struct { double ban, bab, Jan, Jab, bzr, czr; } sAbtrieb;
typedef struct { double J, R, L, kemk, kt; int Typ; } sMotor;
typedef struct { double R, Tti, Ttv, Ttx, Kv_min, Kv_max, n_Kv, Tnv_min, Tnv_max, n_Tnv, KStrom, KDreh, KLage; } sUmrichter;
typedef struct { double Ki, Tni, KiMx, TniMx; } sStrom;
typedef struct { double Kv, Tnv, Tfilt, KvMx, TnvMx, TMess; } sDrehzahl;
typedef struct { double Kx, KxMx; } sLage;
typedef struct { double rand, randr, Ares, lagerand; } sOmega;

#define SPEED_SCALE 26.8082573106329

static int three_phase(const sMotor *m)
{
    return m->Typ == 2 || m->Typ == 3 || m->Typ == 5 || m->Typ == 6;
}

static double torque_constant(const sMotor *m)
{
    return three_phase(m) ? m->kt / sqrt(2.0) : m->kt;
}

int stromregler(sMotor *pMotor, sUmrichter *pUmrichter, sStrom *pStrom)
{
    double r = three_phase(pMotor) ? pMotor->R / 2.0 + pUmrichter->R : pMotor->R + pUmrichter->R;
    double l = three_phase(pMotor) ? pMotor->L / 2.0 : pMotor->L;
    double t = pUmrichter->Tti;
    double a = -0.5 * t, b = 1.0, c = 0.5 * t, d = 1.0;
    double d2 = d * d, d3 = d2 * d, c2 = c * c, c3 = c2 * c, b2 = b * b, a2 = a * a;
    double l2 = l * l, l3 = l2 * l, r2 = r * r, r3 = r2 * r;
    double num = b * d2 * l2 * c * r - d3 * l2 * a * r + b * d3 * l3 + b * c3 * r3 - c2 * r3 * a * d + b * c2 * r2 * d * l - a * l * c * d2 * r2;
    if (r == 0.0 || d == 0.0)
        return 1;
    pStrom->Tni = num / (d2 * b * l2 + l * d * c * r * b - l * a * r * d2 + c2 * r2 * b - a * c * r2 * d) / d / r;
    pStrom->Ki = 0.5 * num / (-2.0 * b * a * d * l * c * r - b * a * d2 * l2 + b2 * l * c2 * r + b2 * l2 * c * d - b * a * c2 * r2 + d * r2 * a2 * c + a2 * d2 * l * r);
    pStrom->KiMx = pUmrichter->KStrom != 0.0 ? pStrom->Ki / pUmrichter->KStrom : 0.0;
    pStrom->TniMx = pStrom->Tni;
    return 0;
}

int drehzahlregler(sAbtrieb *pAbtrieb, sMotor *pMotor, sUmrichter *pUmrichter, sStrom *pStrom, sDrehzahl *pDrehzahl, sOmega *pOmega)
{
    double jges = pAbtrieb->Jan + pAbtrieb->Jab;
    double kt = torque_constant(pMotor);
    double tsum = pStrom->Tni + pUmrichter->Tti + pDrehzahl->Tfilt;
    double ratio, load, wc;
    (void)pOmega;
    if (pMotor->J <= 0.0 || kt <= 0.0 || tsum <= 0.0 || pAbtrieb->Jab <= 0.0)
        return 1;
    ratio = jges / pMotor->J;
    load = sqrt(pAbtrieb->czr * ratio / pAbtrieb->Jab) * pow(1.0 / ratio, 1.0 / sqrt(2.0));
    wc = 0.5 / tsum;
    if (load < wc)
        wc = load;
    pDrehzahl->Kv = jges * wc / kt;
    pDrehzahl->Tnv = 4.0 * jges / pDrehzahl->Kv;
    pDrehzahl->KvMx = pDrehzahl->Kv * SPEED_SCALE * pUmrichter->KDreh;
    pDrehzahl->TnvMx = pDrehzahl->Tnv;
    return 0;
}

/* Open speed loop L(jw) = Kv kt / (J jw) * (1 + jw Tn) / (jw Tn) * exp(-jw Tsum). */
static double speed_gain(double kv, double kt, double j, double tn, double w)
{
    return kv * kt / (j * w) * sqrt(1.0 + w * w * tn * tn) / (w * tn);
}

static double speed_phase(double tn, double tsum, double w)
{
    return -M_PI + atan(w * tn) - w * tsum;
}

/* The w in (lo, hi) where f(w) changes sign, by bisection (f(lo) and f(hi) of different sign). */
static double bisect(double (*f)(double, const double *), const double *p, double lo, double hi)
{
    int i;
    for (i = 0; i < 200; i++)
    {
        double mid = sqrt(lo * hi);
        if ((f(mid, p) > 0.0) == (f(lo, p) > 0.0))
            lo = mid;
        else
            hi = mid;
    }
    return sqrt(lo * hi);
}

static double phase_margin_error(double a, const double *target)
{
    /* Symmetric optimum with factor a: crossover 1/(a Tsum), Tn = a^2 Tsum, phase there atan(a) - 1/a - pi. */
    return atan(a) - 1.0 / a - M_PI - *target;
}

static double phase_crossover_error(double w, const double *p)
{
    /* p: Tn, Tsum. Zero where the open-loop phase passes -180 degrees. */
    return speed_phase(p[0], p[1], w) + M_PI;
}

int optidrehzahlregler(sAbtrieb *pAbtrieb, sMotor *pMotor, sUmrichter *pUmrichter, sStrom *pStrom, sDrehzahl *pDrehzahl, sOmega *pOmega)
{
    double jges = pAbtrieb->Jan + pAbtrieb->Jab;
    double kt = torque_constant(pMotor);
    double tsum = pStrom->Tni + pUmrichter->Tti + pDrehzahl->Tfilt + pDrehzahl->TMess;
    double target, a, wc, tn, kv, p[2], w180, margin_db;
    if (jges <= 0.0 || kt <= 0.0 || tsum <= 0.0)
        return 1;
    /* Phase target in degrees (for example -140: 40 degrees of phase margin); it must lie between -180 and -90 + the
       largest phase the PI controller and the delay can give. */
    target = pOmega->rand * M_PI / 180.0;
    if (!(target > -M_PI && target < -M_PI / 2.0))
        return 2;
    if (phase_margin_error(1.0001, &target) > 0.0 || phase_margin_error(1000.0, &target) < 0.0)
        return 2;
    a = bisect(phase_margin_error, &target, 1.0001, 1000.0);
    wc = 1.0 / (a * tsum);
    tn = a * a * tsum;
    kv = jges * wc / kt * (wc * tn) / sqrt(1.0 + wc * wc * tn * tn);
    /* Gain margin: the open-loop gain where the phase passes -180 degrees must stay Ares dB below 1. */
    p[0] = tn;
    p[1] = tsum;
    if (pOmega->Ares > 0.0 && phase_crossover_error(wc, p) > 0.0)
    {
        w180 = bisect(phase_crossover_error, p, wc, 1.0e3 / tsum);
        margin_db = -20.0 * log10(speed_gain(kv, kt, jges, tn, w180));
        if (margin_db < pOmega->Ares)
            kv *= pow(10.0, (margin_db - pOmega->Ares) / 20.0);
    }
    pDrehzahl->Kv = kv;
    pDrehzahl->Tnv = tn;
    pDrehzahl->KvMx = kv * SPEED_SCALE * pUmrichter->KDreh;
    pDrehzahl->TnvMx = tn;
    return 0;
}

static double unity_gain_error(double w, const double *p)
{
    /* p: Kv, kt, J, Tn. Zero where the open speed loop has gain 1. */
    return speed_gain(p[0], p[1], p[2], p[3], w) - 1.0;
}

int optilageregler(sAbtrieb *pAbtrieb, sMotor *pMotor, sUmrichter *pUmrichter, sStrom *pStrom, sDrehzahl *pDrehzahl, sLage *pLage, sOmega *pOmega)
{
    double jges = pAbtrieb->Jan + pAbtrieb->Jab;
    double kt = torque_constant(pMotor);
    double p[4], ws, tx, target, wx, kx;
    (void)pStrom;
    if (jges <= 0.0 || kt <= 0.0 || pDrehzahl->Kv <= 0.0 || pDrehzahl->Tnv <= 0.0)
        return 1;
    /* Bandwidth of the closed speed loop: its gain crossover. */
    p[0] = pDrehzahl->Kv;
    p[1] = kt;
    p[2] = jges;
    p[3] = pDrehzahl->Tnv;
    if (unity_gain_error(1.0e-6, p) < 0.0 || unity_gain_error(1.0e9, p) > 0.0)
        return 1;
    ws = bisect(unity_gain_error, p, 1.0e-6, 1.0e9);
    /* Position loop: integrator times the closed speed loop (time constant 1/ws) and the position sampling delay. */
    tx = 1.0 / ws + pUmrichter->Ttx;
    target = pOmega->lagerand;
    if (!(target > -180.0 && target < -90.0))
        return 2;
    wx = tan((-90.0 - target) * M_PI / 180.0) / tx;
    kx = wx * sqrt(1.0 + wx * wx * tx * tx);
    pLage->Kx = kx;
    pLage->KxMx = kx * pUmrichter->KLage;
    return 0;
}
