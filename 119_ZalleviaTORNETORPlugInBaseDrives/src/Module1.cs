/*
 * Tunes the current and speed controllers of a drive and evaluates loop frequency responses; the
 * routines that take structure pointers read and write doubles at fixed byte offsets in
 * caller-owned native structures. stromregler writes the current-controller gain and reset time
 * into the Strom block. drehzahlregler reads that reset time back when it writes the speed
 * settings into the Drehzahl block, so running stromregler first makes the speed tuning use the
 * fresh current settings. drehzahlregleroffen and lageregleroffen read those settings and, for the
 * frequency *omega, return a magnitude ratio and a phase through output pointers, while
 * stromreglergeschl returns only a magnitude. unwrap keeps a phase continuous between successive
 * frequency points, and pow, IntegerPower and abs are numeric helpers.
 */
using System;
// The native structures the routines work on have the layout of the ClosedLoopOptimization structures.
using sAbtrieb = Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization.Abtrieb;
using sDrehzahl = Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization.Drehzahl;
using sLage = Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization.Lage;
using sMotor = Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization.Motor;
using sOmega = Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization.Omega;
using sStrom = Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization.Strom;
using sUmrichter = Zallevia.TORNETOR.PlugInBase.Drives.ClosedLoopOptimization.Umrichter;

/// <summary>
/// Holds no state: each routine works only through its arguments. Every routine that returns int
/// returns 0 on all paths, so a bad input shows up only as NaN or infinity in the written values,
/// never in the status.
/// </summary>
internal class Module1
{
	/// <summary>
	/// Derives the speed-controller settings from the load, motor, converter and current-controller
	/// fields and writes them over the Drehzahl block. It takes the smaller of two bounds as the
	/// crossover, one from the sum of the small time constants and one from the load fields, and
	/// sets the gain so that loadInertia times crossover equals gain times torqueConstant. Of the
	/// Drehzahl fields, only +16 (speedFilterTime) feeds the result; +0, +8, +24 and +32 are
	/// overwritten and +40 is left as is. pStrom must already hold the current reset time at +8, as
	/// stromregler writes it.
	/// </summary>
	internal unsafe static int drehzahlregler(sAbtrieb* pAbtrieb, sMotor* pMotor, sUmrichter* pUmrichter, sStrom* pStrom, sDrehzahl* pDrehzahl, sOmega* pOmega)
	{
		// Umrichter is read as doubles. Offset 0 is added to the winding resistance, offsets 8, 16
		// and 24 hold the values named currentDelay, speedDelay and positionDelay, and offsets 80
		// and 88 scale the extra outputs written by stromregler and by this routine.
		double currentDelay = *(double*)((nint)pUmrichter + 8);
		double speedDelay = *(double*)((nint)pUmrichter + 16);
		double positionDelay = *(double*)((nint)pUmrichter + 24);
		// The inertia used for tuning is the sum of Abtrieb +16 and +24; for example, 0.002 and
		// 0.003 give 0.005. For a given crossover, the gain written below is proportional to this
		// sum.
		double loadInertia = *(double*)((nint)pAbtrieb + 16) + *(double*)((nint)pAbtrieb + 24);
		double load40 = *(double*)((nint)pAbtrieb + 40);
		// Motor is read as five doubles at offsets 0 to 32, followed by an int type code at offset
		// 40. Offset 0 serves here only as the divisor of inertiaRatio.
		int motorType = *(int*)((nint)pMotor + 40);
		double resistance;
		double inductance;
		double torqueConstant;
		double voltageConstant;
		// The listed type codes halve resistance and inductance and divide the two constants by
		// sqrt(2) and sqrt(3); every other code, including unknown ones, uses the raw values. The
		// converter resistance at Umrichter +0 is added after the halving, so a 1.2 ohm winding
		// with a 0.1 ohm converter gives 0.7 here and 1.3 in the other branch. Any change to the
		// codes or the scaling has to be repeated in all five routines that carry this branch.
		if (motorType == 2 || motorType == 3 || motorType == 5 || motorType == 6)
		{
			resistance = *(double*)((nint)pMotor + 8) / 2.0 + *(double*)pUmrichter;
			inductance = *(double*)((nint)pMotor + 16) / 2.0;
			// The torque constant is scaled by 1/sqrt(2) only for the listed motor types, as in
			// the frequency-response routines, so the tuned gain and the plotted response use the
			// same constant.
			torqueConstant = *(double*)((nint)pMotor + 32) / Math.Sqrt(2.0);
			voltageConstant = *(double*)((nint)pMotor + 24) / Math.Sqrt(3.0);
		}
		else
		{
			resistance = *(double*)((nint)pMotor + 8) + *(double*)pUmrichter;
			inductance = *(double*)((nint)pMotor + 16);
			torqueConstant = *(double*)((nint)pMotor + 32);
			voltageConstant = *(double*)((nint)pMotor + 24);
		}
		// The Strom reset time at +8 is the value stromregler left there, and it feeds
		// smallTimeConstant below; a stale or zero value there changes the crossover directly.
		double currentResetTime = *(double*)((nint)pStrom + 8);
		double currentGain = *(double*)pStrom;
		double speedGain = *(double*)pDrehzahl;
		double speedResetTime = *(double*)((nint)pDrehzahl + 8);
		double speedFilterTime = *(double*)((nint)pDrehzahl + 16);
		// The three times add up to the loop's small time constant. With 0.001, 0.000125 and
		// 0.0005 the sum is 0.001625, so timingBound below is 0.5 / 0.001625, about 307.7. If the
		// sum is 0, the bound is +Infinity and the load bound is taken.
		double smallTimeConstant = currentResetTime + currentDelay + speedFilterTime;
		// A zero motor value at offset 0 turns inertiaRatio into infinity, or into NaN if
		// loadInertia is also 0. In the infinite case with positive load fields, num18 is infinite
		// and d is 0, so loadBound is infinity times zero, which is NaN.
		double inertiaRatio = loadInertia / *(double*)pMotor;
		// load40 and pAbtrieb+24 must be nonzero and have a nonnegative ratio, or Sqrt returns NaN
		// and the NaN carries into every speed setting written below.
		double num18 = Math.Sqrt(load40 * inertiaRatio / *(double*)((nint)pAbtrieb + 24));
		double d = 1.0 / inertiaRatio;
		double timingBound = 0.5 / smallTimeConstant;
		// d is the inverse of inertiaRatio. Raising it to 1/sqrt(2) (about 0.707)
		// lowers this bound as the ratio grows. A ratio of 1 leaves num18 unchanged.
		double loadBound = num18 * Math.Pow(d, 1.0 / Math.Sqrt(2.0));
		// The crossover chosen below is turned into four stores after the branch. The gain goes to
		// Drehzahl +0 first, because the reset time at +8 is computed from that stored gain as 4 *
		// loadInertia / gain, which reduces to 4 * torqueConstant / crossover. With loadInertia
		// 0.005, crossover 75 and torqueConstant 1.2, the gain is 0.3125 and the reset time 0.064.
		// Offset +24 gets the gain times a fixed factor times Umrichter +88, and +32 gets a copy
		// of the reset time.
		double crossover;
		// Picks the smaller bound; on a tie timingBound is taken, which has the same value. For
		// example, num18 of 200 with inertiaRatio 4 gives d = 0.25, 0.25^0.707 of about 0.375 and
		// a loadBound of about 75, so against a timingBound of 307.7 the crossover is 75. A NaN
		// timingBound fails the test, so loadBound is used.
		if (timingBound <= loadBound)
		{
			crossover = timingBound;
		}
		else
		{
			crossover = loadBound;
		}
		*(double*)pDrehzahl = loadInertia * crossover / torqueConstant;
		*(double*)((nint)pDrehzahl + 8) = 4.0 * loadInertia / *(double*)pDrehzahl;
		*(double*)((nint)pDrehzahl + 24) = *(double*)pDrehzahl * 26.8082573106329 * *(double*)((nint)pUmrichter + 88);
		*(double*)((nint)pDrehzahl + 32) = *(double*)((nint)pDrehzahl + 8);
		// A zero torqueConstant with a positive loadInertia and crossover makes the stored gain
		// infinite and the derived reset time 0, and the status is still 0.
		return 0;
	}

	/// <summary>
	/// Integer-exponent power used for the squares and cubes in this class. It forwards to
	/// IntegerPower, so pow(x, 2) is a single multiplication x * x and pow(x, 3) is x times x
	/// squared, with no call to Math.Pow.
	/// </summary>
	internal static double pow(double _X, int _Y)
	{
		return global::Module1.IntegerPower(_X, _Y);
	}

	/// <summary>
	/// Evaluates, at the frequency *omega, the ratio of two complex expressions built from the
	/// load, motor, current-controller and speed-controller fields. It writes the magnitude ratio
	/// to *dBetrag and the phase difference to *dPhase. Four blocks in turn build the denominator's
	/// two parts (termIf, termId) and the numerator's two parts (termHt, termHg), and the final
	/// lines combine them. Nothing is written back to the structures, so the routine can be called
	/// repeatedly across a list of frequencies after the tuners have run.
	/// </summary>
	internal unsafe static int drehzahlregleroffen(sAbtrieb* pAbtrieb, sMotor* pMotor, sUmrichter* pUmrichter, sStrom* pStrom, sDrehzahl* pDrehzahl, double* omega, double* dBetrag, double* dPhase)
	{
		double termDl, termDo, termDp, termDq, termDr, termDs, termDt, termDu, termDv, termDw, termDx, termDy, termDz;
		double termEa, termEb, termEc, termEg, termEh, termEi, termEj, termEk, termEl, termEm, termEn, termEo, termEq, termEr, termEs, termEt, termEu, termEv, termEw, termEx, termEy, termEz;
		double termFa, termFc, termFd, termFe, termFf, termFg, termFh, termFi, termFj, termFk, termFl, termFm, termFn, termFo, termFp, termFq, termFr, termFs, termFt, termFu, termFv, termFw, termFx, termFy, termFz;
		double termGa, termGb, termGc, termGd, termGe, termGf, termGg, termGh, termGi, termGj, termGk, termGl, termGn, termGo, termGp, termGq, termGr, termGs, termGt, termGu, termGx, termGy, termGz;
		double termHa, termHb, termHc, termHd, termHe, termHg, termHh, termHi, termHj, termHk, termHl, termHm, termHn, termHo, termHp, termHq, termHr, termHs, termHt, termHu, termHv, termHw, termHx, termHy, termHz;
		double termIa, termIb, termIc, termId, termIe, termIf, termIk, termIl, termIm, termIn, termIo, termIp, termIq, termIr, termIs, termIt, termIu, termIv, termIw, termIx;
		double currentDelay = *(double*)((nint)pUmrichter + 8);
		double speedDelay = *(double*)((nint)pUmrichter + 16);
		// All six Abtrieb doubles, offsets 0 to 40, are read and named by offset. The response
		// uses each of them, while drehzahlregler uses only +16, +24 and +40.
		double load24 = *(double*)((nint)pAbtrieb + 24);
		double load16 = *(double*)((nint)pAbtrieb + 16);
		double load40 = *(double*)((nint)pAbtrieb + 40);
		double load0 = *(double*)pAbtrieb;
		double load8 = *(double*)((nint)pAbtrieb + 8);
		double load32 = *(double*)((nint)pAbtrieb + 32);
		int motorType = *(int*)((nint)pMotor + 40);
		double resistance;
		double inductance;
		double torqueConstant;
		double voltageConstant;
		// Resistance, inductance and the product torqueConstant * voltageConstant appear only in
		// the two denominator blocks. torqueConstant also multiplies both numerator parts, so the
		// type-code scaling reaches both sides of the ratio.
		if (motorType == 2 || motorType == 3 || motorType == 5 || motorType == 6)
		{
			resistance = *(double*)((nint)pMotor + 8) / 2.0 + *(double*)pUmrichter;
			inductance = *(double*)((nint)pMotor + 16) / 2.0;
			torqueConstant = *(double*)((nint)pMotor + 32) / Math.Sqrt(2.0);
			voltageConstant = *(double*)((nint)pMotor + 24) / Math.Sqrt(3.0);
		}
		else
		{
			resistance = *(double*)((nint)pMotor + 8) + *(double*)pUmrichter;
			inductance = *(double*)((nint)pMotor + 16);
			torqueConstant = *(double*)((nint)pMotor + 32);
			voltageConstant = *(double*)((nint)pMotor + 24);
		}
		// Current gain and reset time come from Strom, and speed gain, reset time and filter time
		// from Drehzahl, as the tuners wrote them; this routine only reads them.
		double currentResetTime = *(double*)((nint)pStrom + 8);
		double currentGain = *(double*)pStrom;
		double speedGain = *(double*)pDrehzahl;
		double speedResetTime = *(double*)((nint)pDrehzahl + 8);
		double speedFilterTime = *(double*)((nint)pDrehzahl + 16);
		// In this class only the two response routines read Drehzahl +40, and no routine here
		// writes it, so its value comes entirely from whoever filled the block.
		double speedDeadTime = *(double*)((nint)pDrehzahl + 40);

		// First block: the x part of the denominator (termIf, passed as the x argument of Atan2 at
		// the end). Powers of omega up to the fifth appear here (termFi is omega^5).
		termDo = *omega * *omega;
		termDt = termDo * *omega;
		termEs = termDt * speedFilterTime;
		termEl = termEs * currentResetTime;
		termDv = load16 * load40;
		termEr = termDo * termDo;
		termFi = termEr * *omega;
		termDl = termFi * speedFilterTime;
		termDr = termDl * currentResetTime;
		termEc = load16 * load8;
		termFh = load16 * load32;
		termEb = load0 * load40;
		termEk = load16 * load24;
		termDs = load0 * load8;
		termEo = load0 * load32;
		termEa = currentDelay * *omega;
		// termDx and termGa hold the cosine and sine of currentDelay * omega, and the current
		// delay enters only through them. A delay of 0 makes the sine 0 and the cosine 1, which
		// drops every sine-weighted product.
		termDx = Math.Cos(termEa);
		termEt = termDx * currentGain;
		termFg = *omega * load0;
		termDu = termEt * termDt;
		termGa = Math.Sin(termEa);
		termDw = termGa * currentGain;
		termDz = termDw * termDo;
		termDq = load32 * load24;
		termFa = load40 * load24;
		termFm = *omega * speedFilterTime * termDx;
		termGu = currentGain * load40;
		termEj = termEs * termDx;
		termFr = currentGain * load16;
		termEn = termEr * speedFilterTime * termGa;
		termFz = currentGain * load32;
		termGt = load24 * currentResetTime;
		termEm = currentGain * load0;
		termFq = load32 * currentResetTime;
		// Each block's long polynomial is split into partial sums (here termIx, termGs, termIw and
		// termIv) that are added at the end of the block. Moving a term between partial sums
		// changes only the rounding.
		termIx = -termEl * termDv * resistance + termDr * termEc * inductance + termDr * termFh * inductance - termEl * termEb * inductance + termDr * termEk * resistance - termEl * termDs * resistance - termEl * termEo * resistance + termEt * termFg * load8 - termDu * termFh * currentResetTime + termDz * termDs * currentResetTime - termDw * termEr * termEk * currentResetTime - termDu * termDq * currentResetTime - termEl * termFa * resistance + termFm * termGu * load8 - termEj * termFr * load32 - termEn * termFz * termGt - termEn * termEm * termGt - termEj * termFz * load24 - termEn * termFr * termFq;
		termFy = load40 * currentResetTime;
		termEz = load8 * currentResetTime;
		termFf = load40 * load8;
		termHe = load0 * load24;
		termFl = termDo * speedFilterTime * termGa;
		// termFt is torqueConstant times voltageConstant, and this product is the only way
		// voltageConstant enters the response.
		termFt = torqueConstant * voltageConstant;
		termGl = termDo * load16;
		termHd = load32 * load8;
		termGs = -termEj * termFr * termFy - termEj * termFz * termEz - termEj * termGu * termGt - termEj * termFr * load8 - termDw * termFf - termDu * termHe * currentResetTime + termFl * termFr * load40 + termFm * termEm * load40 - termEl * termFt * load32 - termEl * termFf * inductance - termDw * termEb + termDw * termGl * load32 - termEl * termHd * resistance - termEn * termFr * termEz - termEj * termEm * termEz - termEj * termEm * load24 + termFl * termGu * load24 - termEj * termEm * termFq + termFl * termEm * load8;
		termEq = currentResetTime * termDt;
		termIw = termFl * termEm * termFy + termDl * termDx * termFr * termGt + termFl * termGu * termEz + currentResetTime * termFi * termEk * inductance - termEq * termDs * inductance - termEq * termDv * inductance - termEq * termEo * inductance - termEq * termHd * inductance - termEq * termFa * inductance + termFl * termEm * load32 + termEt * *omega * load40 * load24 + termDz * termEo * currentResetTime + termEt * termFg * load32 + termEt * load0 * termFy * *omega + termDz * termFa * currentResetTime - termDu * termEc * currentResetTime + termEt * *omega * load16 * load40 - termEt * termDt * load16 * load24 + termDw * termDo * load0 * load24;
		termHc = currentResetTime * *omega;
		termIv = termDw * termDo * load32 * load24 - termEq * termEc * resistance - termEq * termFh * resistance - termEq * termFt * load24 + termHc * termFt * load40 + termEt * *omega * load32 * load8 + termDw * termGl * load8 - termEq * termHe * resistance - termEq * termDq * resistance + termEt * load40 * termEz * *omega - termEn * termFr * load24 + termDz * termHd * currentResetTime + termDr * termDq * inductance + termFl * termFz * load8 + termHc * termEb * resistance + termHc * termFf * resistance - termEl * termFt * load8 + termDz * termDv * currentResetTime + termDr * termHe * inductance;
		// The whole x part carries the factor speedResetTime * omega, so it is 0 when either is 0.
		// The y part below has the same factor, and then the magnitude ratio at the end divides by
		// zero, giving infinity or NaN.
		termIf = -speedResetTime * *omega * (termIx + termGs + termIw + termIv);

		// Second block: the y part of the denominator (termId). The same temporaries are reused
		// with new meanings, so when editing, check that a name is assigned in this block before
		// it is read; the first block leaves other values in the same variables.
		termDo = *omega * *omega;
		termDt = currentResetTime * termDo;
		termEs = torqueConstant * voltageConstant;
		termEr = currentDelay * *omega;
		termFi = Math.Sin(termEr);
		termDl = termFi * currentGain;
		termDr = termDo * *omega;
		termEb = Math.Cos(termEr);
		termEi = termEb * currentGain;
		termEh = load0 * load40;
		termDp = termDr * speedFilterTime * termFi;
		termDs = currentGain * load40;
		termFe = load24 * currentResetTime;
		termDx = currentGain * load16;
		termGk = termDo * termDo;
		termEy = termGk * speedFilterTime;
		termDu = termEy * currentResetTime;
		termEx = load16 * load32;
		termDw = termDo * speedFilterTime;
		termDz = termDw * termEb;
		termEw = currentGain * load0;
		termFk = load40 * currentResetTime;
		termDy = termEi * termDo;
		termDq = load16 * load40;
		termFx = load16 * load24;
		termFm = load32 * load8;
		termGj = *omega * speedFilterTime * termFi;
		termEn = termEy * termEb;
		termEv = load0 * load8;
		termFw = load0 * load32;
		termIu = -termDt * termEs * load32 - termDt * termEs * load8 - termDl * termDr * load16 * load24 + termDl * *omega * load40 * load24 + termEi * termEh - termDp * termDs * termFe - termEi * termDo * load0 * load24 - termDp * termDx * load8 + termDu * termEx * resistance - termDz * termEw * termFk - termDy * termDq * currentResetTime + termEi * termGk * termFx * currentResetTime - termDy * termFm * currentResetTime + termDu * termEs * load24 + termGj * termEw * load40 + termEn * termDx * load24 - termDy * termEv * currentResetTime - termDz * termDx * load40 + termDu * termFw * inductance;
		termEz = load32 * currentResetTime;
		termFd = currentGain * load32;
		termGr = termDl * termDr;
		termFf = load32 * load24;
		termGi = load8 * currentResetTime;
		termFv = load40 * load8;
		termFu = load40 * load24;
		termGh = currentResetTime * termGk;
		termGg = *omega * load0;
		termHb = termDw * currentResetTime;
		termHa = load16 * load8;
		termIt = termGk * *omega * speedFilterTime * termFi * termDx * termFe - termDp * termEw * termEz + termEn * termFd * termFe - termGr * termFf * currentResetTime + termDl * load40 * termGi * *omega + termDl * *omega * load32 * load8 - termDt * termEh * inductance - termDt * termFm * resistance + termEi * termFv + termDu * termFm * inductance + termDu * termFu * inductance - termDt * termFv * inductance + termGh * termFx * resistance - termDt * termFu * resistance + termDl * termGg * load8 - termHb * termEh * resistance - termDz * termEw * load32 - termGr * termHa * currentResetTime + termDl * *omega * load16 * load40;
		termIe = termDo * load16;
		termGz = load0 * load24;
		termIs = -termDt * termEv * resistance - termDz * termDs * load24 - termEi * termIe * load8 - termDp * termDx * load32 - termDz * termEw * load8 - termDy * termFw * currentResetTime + termGh * termGz * inductance - termDp * termDx * termFk - termHb * termEs * load40 - termHb * termFv * resistance + termGh * termFf * inductance - termDt * termDq * resistance + termEn * termDx * termEz + termDu * termHa * resistance - termDp * termFd * load24 + termGh * termHa * inductance + termDl * load0 * termFk * *omega - termEi * termDo * load32 * load24 - termGr * termEx * currentResetTime;
		termIr = termGj * termDs * load8 - termGk * termDo * speedFilterTime * currentResetTime * termFx * inductance + termEn * termDx * termGi - termDz * termFd * load8 - termDt * termFw * resistance + termDu * termGz * resistance + termDu * termFf * resistance - termGr * termGz * currentResetTime + termDu * termEv * inductance - termDp * termEw * termGi - termDp * termEw * load24 + termEn * termEw * termFe + termDl * termGg * load32 + termGh * termEx * inductance - termDz * termDs * termGi + termDu * termDq * inductance - termDp * termFd * termGi - termDy * termFu * currentResetTime - termEi * termIe * load32;
		// The leading factor has the opposite sign to termIf's. Together with termIf, both
		// denominator parts vanish at omega 0.
		termId = speedResetTime * *omega * (termIu + termIt + termIs + termIr);

		// Third block: the x part of the numerator (termHt). The speed dead time, current delay
		// and speed delay each contribute a sine and a cosine of their product with omega, and no
		// resistance or inductance appears.
		termDo = speedDeadTime * *omega;
		termDt = Math.Sin(termDo);
		termEs = currentDelay * *omega;
		termEl = Math.Sin(termEs);
		termDv = termDt * termEl;
		termEu = termDv * currentResetTime;
		termEg = *omega * *omega;
		termEr = termEg * *omega;
		termFi = speedDelay * *omega;
		termDl = Math.Sin(termFi);
		termDr = termEr * termDl;
		termEc = speedResetTime * load8;
		termGf = termDr * termEc;
		termFh = termDl * *omega;
		termFc = termFh * load32;
		termEb = Math.Cos(termDo);
		termEi = Math.Cos(termEs);
		termEh = termEb * termEi;
		termEk = termEh * currentResetTime;
		termFj = Math.Cos(termFi);
		termDp = termEg * termFj;
		termDs = speedResetTime * load40;
		termFe = termDp * termDs;
		termEo = termEb * termEl;
		termGe = termEo * termFj;
		termEa = speedResetTime * termEr * load24;
		termFg = speedResetTime * *omega * load40;
		termEy = termEo * currentResetTime;
		termDu = termEr * termFj;
		termEx = termDu * load24;
		termGa = speedResetTime * load32;
		termDw = termDr * termGa;
		termEw = termEo * termDl;
		termFk = speedResetTime * termEg;
		termGq = termFk * load8;
		termDy = termDt * termEi;
		termDq = termDy * currentResetTime;
		termIc = termDu * termGa;
		termFa = termEg * termDl;
		termFx = termFa * load8;
		termFp = *omega * termFj;
		termFm = termFp * load40;
		termFs = termFa * load24;
		termEj = termDy * termFj;
		termIb = termDl * load40;
		termFz = -termEu * termGf + termDv * termFc + termEk * termFe + termGe * termEa - termGe * termFg + termEy * termEx - termEu * termDw - termEw * termGq + termDq * termIc - termDq * termFx - termEy * termFm - termDy * termFs + termEj * termEa + termEk * termGf + termEo * termIb - termEj * termFg;
		termEv = termFk * load32;
		termEm = termFh * load8;
		termFw = termFh * load40;
		termFq = termFj * load40;
		termGd = termDr * load24;
		termEz = termEg * termEg;
		termIa = speedResetTime * load24;
		termFd = termEz * termDl * termIa;
		termFf = termFa * load32;
		termHz = termDu * termEc;
		termIq = termDq * termEx - termEw * termEv + termDv * termEm + termEk * termDw - termEk * termFw - termEh * termFq - termEu * termGd + termEu * termFw - termEy * termFx - termDq * termFm + termDq * termFd + termDv * termFq - termEu * termFe - termDq * termFf - termEy * termFf + termEy * termHz;
		termHy = termFa * termDs;
		termFt = termDy * termDl;
		termHx = termDp * load24;
		termHw = termDv * termFj;
		termFu = termEh * termDl;
		termHv = termDp * load32;
		termIp = -termEo * termFs + termEy * termFd - termDq * termHy - termFt * termGq - termDv * termHx + termDq * termHz - termHw * termGq + termFu * termEa + termEh * termHx - termEy * termHy - termFu * termFg + termDy * termIb - termEh * termEm - termEu * termHv - termEh * termFc - termHw * termEv;
		termGc = termDv * termDl;
		termGp = termEh * termFj;
		termGs = termFp * load8;
		termGb = termFp * load32;
		termHu = termDp * load8;
		termEq = termEz * termFj * termIa;
		termGy = -termGc * termEa + termEk * termGd + termGp * termGq - termEo * termGs - termEo * termGb + termGp * termEv - termEu * termHu + termEk * termHu + termEk * termHv - termDy * termGs - termFt * termEv - termEk * termEq + termEu * termEq + termEy * termIc + termGc * termFg - termDy * termGb;
		// Scaled by -torqueConstant * currentGain * speedGain, so a zero in any of them makes this
		// part 0. The fourth block carries the same factor, so such a zero makes the magnitude 0.
		termHt = -torqueConstant * currentGain * speedGain * (termFz + termIq + termIp + termGy);

		// Fourth block: the y part of the numerator (termHg), built from the same three angles as
		// the third block and with the same leading factor.
		termDo = speedDeadTime * *omega;
		termDt = Math.Cos(termDo);
		termEs = currentDelay * *omega;
		termEl = Math.Sin(termEs);
		termDv = termDt * termEl;
		termEu = speedDelay * *omega;
		termEg = Math.Cos(termEu);
		termEr = termEg * load40;
		termDl = Math.Cos(termEs);
		termDr = termDt * termDl;
		termEc = Math.Sin(termEu);
		termGf = termEc * load40;
		termFh = Math.Sin(termDo);
		termFc = termFh * termDl;
		termFo = termFc * currentResetTime;
		termEb = *omega * *omega;
		termEi = termEb * *omega;
		termEh = termEi * termEc;
		termEk = termEh * load24;
		termDp = termFh * termEl;
		termDs = termDp * currentResetTime;
		termFe = termEb * termEb;
		termEo = speedResetTime * load24;
		termGe = termFe * termEc * termEo;
		termEa = termDr * currentResetTime;
		termDx = termEi * termEg;
		termEt = speedResetTime * load32;
		termFg = termDx * termEt;
		termEx = termEg * termEb;
		termHs = termEx * load24;
		termDw = termEc * *omega;
		termDz = termDw * load8;
		termFk = termDw * load32;
		termHr = termDr * termEc;
		termDy = speedResetTime * termEb;
		termDq = termDy * load32;
		termFn = termDv * currentResetTime;
		termFa = termEh * termEt;
		termHq = termFc * termEg;
		termFp = termDy * load8;
		termFs = termEb * termEc;
		termHp = speedResetTime * load40;
		termEj = termFs * termHp;
		termGj = termEx * load8;
		termIo = termDv * termEr + termDr * termGf - termFo * termEk - termDs * termGe + termEa * termFg - termDp * termGf + termFc * termEr - termFc * termHs + termDv * termDz + termFc * termFk - termHr * termDq - termFn * termFa - termHq * termFp - termHq * termDq - termEj * termEa - termFo * termGj;
		termEn = termEx * load32;
		termEv = termFe * termEg * termEo;
		termEm = termDw * load40;
		termHo = termFs * load8;
		termGx = termEg * *omega;
		termFq = termGx * load8;
		termGd = termFs * load24;
		termFy = termDr * termEg;
		termGo = speedResetTime * termEi * load24;
		termHn = termGx * load32;
		termFd = speedResetTime * load8;
		termHm = termEh * termFd;
		termFl = -termFo * termEn + termFo * termEv + termFo * termEm - termEa * termHo - termDr * termFq - termDr * termGd + termFy * termGo - termDr * termHn - termFo * termHm + termDs * termEj - termFn * termEn - termFn * termHm - termFo * termFa + termDp * termFq + termDp * termHn - termHr * termFp;
		termHl = termFs * load32;
		termHk = termDp * termEc;
		termFv = termDv * termEg;
		termGl = termEx * termHp;
		termGn = speedResetTime * *omega * load40;
		termHj = termDx * load24;
		termGg = termGx * load40;
		termGc = termFc * termEc;
		termGp = -termEa * termHl + termHk * termFp + termHk * termDq + termDv * termFk - termFv * termFp + termDs * termHo - termFo * termGl + termDp * termGd + termFc * termDz - termFy * termGn - termDv * termHs - termFv * termDq + termEa * termHj - termEa * termGg - termGc * termGo - termFn * termGj;
		termHi = termDx * termFd;
		termGb = termDp * termEg;
		termHh = termDv * termEc;
		termGy = -termDs * termHi + termDs * termHl - termGb * termGo + termGb * termGn - termDs * termFg + termHh * termGn - termHh * termGo - termDs * termHj + termDs * termGg + termGe * termEa - termFn * termEk + termFn * termEm + termGc * termGn + termFn * termEv - termFn * termGl + termEa * termHi;
		termHg = -torqueConstant * currentGain * speedGain * (termIo + termFl + termGp + termGy);

		// Magnitude is |numerator| / |denominator|, and phase is the numerator angle minus the
		// denominator angle, each from Atan2(y, x). Example: numerator (x 1, y 1) has magnitude
		// 1.414 and angle pi/4, and denominator (x 0, y 2) has magnitude 2 and angle pi/2. This
		// gives dBetrag 0.707 and dPhase -pi/4.
		termIn = Math.Sqrt(pow(termHg, 2) + pow(termHt, 2));
		termIm = Math.Atan2(termHg, termHt);
		// dPhase is not wrapped. Each Atan2 angle lies in [-pi, pi], so the difference lies in
		// [-2pi, 2pi]; unwrap can make successive values continuous.
		termIl = Math.Sqrt(pow(termId, 2) + pow(termIf, 2));
		termIk = Math.Atan2(termId, termIf);
		*dBetrag = termIn / termIl;
		*dPhase = -termIk + termIm;
		return 0;
	}

	/// <summary>
	/// Raises _X to an integer power by repeated squaring, taking one multiplication per set bit of
	/// the exponent. Trace for 3^5: the exponent 5 has its low bit set, so result = 3 and _X
	/// becomes 9; the exponent 2 has its low bit clear, so _X becomes 81; the exponent 1 gives
	/// result = 243 and the loop returns. An exponent of 0 returns 1.0 for any base, including 0.
	/// </summary>
	internal static double IntegerPower(double _X, int _Y)
	{
		// The magnitude is taken as uint. In an unchecked context, int.MinValue negates to itself
		// and casts to 2147483648, which is still the correct magnitude.
		uint exponent = (_Y >= 0) ? ((uint)_Y) : ((uint)(-_Y));
		double result = 1.0;
		while (true)
		{
			if ((exponent & 1u) != 0u)
			{
				result *= _X;
			}
			exponent >>= 1;
			if (exponent == 0u)
			{
				// A negative exponent returns the reciprocal, so IntegerPower(2, -3) is 0.125, and
				// a zero base with a negative exponent gives infinity.
				return (_Y < 0) ? (1.0 / result) : result;
			}
			// Squaring only after the exit test saves one multiplication that the last step would
			// not use.
			_X *= _X;
		}
	}

	/// <summary>
	/// Same scheme as drehzahlregleroffen, one loop further out. It evaluates at *omega a ratio
	/// whose numerator is scaled by the position gain from Lage +0, writes |numerator| /
	/// |denominator| to *dBetrag and the angle difference to *dPhase, and writes nothing back to
	/// the structures. Four blocks build, in order, the denominator's x part termQa and y part
	/// termPp, then the numerator's x part termOn and y part termNn.
	/// </summary>
	internal static unsafe int lageregleroffen(sAbtrieb* pAbtrieb, sMotor* pMotor, sUmrichter* pUmrichter, sStrom* pStrom, sDrehzahl* pDrehzahl, sLage* pLage, double* omega, double* dBetrag, double* dPhase)
	{
		double termT, termAs, termBy, termDk, termDl, termDq, termDr, termDs, termDt, termDu, termDv, termDx, termDz;
		double termEa, termEb, termEc, termEd, termEe, termEf, termEg, termEh, termEi, termEj, termEk, termEl, termEm, termEn, termEo, termEp, termEq, termEr, termEs, termEt, termEu, termEv, termEw, termEx, termEy, termEz;
		double termFa, termFb, termFc, termFd, termFe, termFf, termFg, termFh, termFi, termFj, termFk, termFl, termFm, termFn, termFp, termFq, termFr, termFs, termFt, termFu, termFv, termFx, termFy, termFz;
		double termGa, termGb, termGc, termGd, termGe, termGh, termGi, termGj, termGk, termGl, termGm, termGn, termGo, termGp, termGq, termGr, termGs, termGt, termGu, termGv, termGw, termGx, termGy, termGz;
		double termHa, termHb, termHc, termHd, termHe, termHf, termHg, termHh, termHi, termHj, termHk, termHl, termHm, termHn, termHo, termHp, termHq, termHr, termHs, termHt, termHu, termHv, termHw, termHx, termHy, termHz;
		double termIa, termIb, termIc, termId, termIe, termIh, termIi, termIj, termIk, termIl, termIm, termIn, termIo, termIp, termIq, termIr, termIs, termIt, termIu, termIv, termIw, termIx, termIy, termIz;
		double termJa, termJb, termJc, termJd, termJe, termJf, termJg, termJi, termJj, termJk, termJl, termJm, termJn, termJo, termJp, termJq, termJr, termJs, termJt, termJu, termJv, termJw, termJx, termJy, termJz;
		double termKa, termKb, termKc, termKd, termKe, termKf, termKg, termKh, termKi, termKj, termKk, termKl, termKm, termKn, termKo, termKp, termKq, termKr, termKs, termKt, termKu, termKv, termKw, termKx, termKy, termKz;
		double termLa, termLb, termLc, termLd, termLe, termLf, termLg, termLh, termLi, termLj, termLk, termLl, termLm, termLn, termLo, termLp, termLq, termLr, termLs, termLt, termLu, termLv, termLw, termLx, termLy, termLz;
		double termMa, termMb, termMc, termMd, termMe, termMf, termMg, termMh, termMi, termMj, termMk, termMl, termMm, termMn, termMo, termMp, termMq, termMr, termMs, termMt, termMu, termMv, termMw, termMx, termMy, termMz;
		double termNa, termNb, termNg, termNh, termNi, termNj, termNk, termNl, termNn, termNo, termNp, termNq, termNr, termNs, termNt, termNu, termNv, termNw, termNx, termNy, termNz;
		double termOa, termOb, termOc, termOd, termOe, termOf, termOg, termOh, termOi, termOj, termOk, termOl, termOm, termOn, termOo, termOp, termOq, termOr, termOs, termOt, termOu, termOv, termOw, termOx, termOy, termOz;
		double termPa, termPb, termPc, termPd, termPe, termPf, termPg, termPh, termPi, termPj, termPk, termPl, termPm, termPn, termPo, termPp, termPq, termPr, termPs, termPt, termPu, termPv, termPw, termPx, termPy, termPz;
		double termQa, termQb, termQc, termQd, termQe, termQf, termQg, termQh, termQi, termQj, termQk, termQo, termQp, termQq, termQr, termQs, termQt, termQu, termQv, termQw, termQx, termQy, termQz;
		double termRa, termRb, termRc, termRd, termRe;
		// positionDelay from Umrichter +24 enters only the two numerator blocks here, as the sine
		// and cosine of positionDelay * omega.
		double currentDelay = *(double*)((nint)pUmrichter + 8);
		double speedDelay = *(double*)((nint)pUmrichter + 16);
		double positionDelay = *(double*)((nint)pUmrichter + 24);
		double load24 = *(double*)((nint)pAbtrieb + 24);
		double load16 = *(double*)((nint)pAbtrieb + 16);
		double load40 = *(double*)((nint)pAbtrieb + 40);
		double load0 = *(double*)pAbtrieb;
		double load8 = *(double*)((nint)pAbtrieb + 8);
		double load32 = *(double*)((nint)pAbtrieb + 32);
		int motorType = *(int*)((nint)pMotor + 40);
		double resistance;
		double inductance;
		double torqueConstant;
		double voltageConstant;
		if (motorType == 2 || motorType == 3 || motorType == 5 || motorType == 6)
		{
			resistance = *(double*)((nint)pMotor + 8) / 2.0 + *(double*)pUmrichter;
			inductance = *(double*)((nint)pMotor + 16) / 2.0;
			torqueConstant = *(double*)((nint)pMotor + 32) / Math.Sqrt(2.0);
			voltageConstant = *(double*)((nint)pMotor + 24) / Math.Sqrt(3.0);
		}
		else
		{
			resistance = *(double*)((nint)pMotor + 8) + *(double*)pUmrichter;
			inductance = *(double*)((nint)pMotor + 16);
			torqueConstant = *(double*)((nint)pMotor + 32);
			voltageConstant = *(double*)((nint)pMotor + 24);
		}
		double currentResetTime = *(double*)((nint)pStrom + 8);
		double currentGain = *(double*)pStrom;
		double speedGain = *(double*)pDrehzahl;
		double speedResetTime = *(double*)((nint)pDrehzahl + 8);
		double speedFilterTime = *(double*)((nint)pDrehzahl + 16);
		double speedDeadTime = *(double*)((nint)pDrehzahl + 40);
		// Lage +0 is the only Lage field read, and it scales both numerator parts.
		double positionGain = *(double*)pLage;

		// First block: the x part of the denominator (termQa). Unlike the speed-loop denominator,
		// it already contains speedGain, torqueConstant, the sine and cosine of the speed dead
		// time and both the current and speed delays.
		termGe = *omega * *omega;
		termIe = termGe * *omega;
		termJg = termIe * load32;
		termHd = currentResetTime * speedResetTime;
		termHo = speedDeadTime * *omega;
		termFa = Math.Sin(termHo);
		termDs = termHd * termFa;
		termGu = termJg * termDs;
		termDx = currentDelay * *omega;
		termAs = Math.Sin(termDx);
		termGd = torqueConstant * termAs;
		termEz = currentGain * speedGain;
		termFe = speedDelay * *omega;
		termGc = Math.Sin(termFe);
		termEh = termEz * termGc;
		termEq = termGd * termEh;
		termEg = termGe * load32;
		termEm = Math.Cos(termHo);
		termEp = currentResetTime * termEm;
		termDz = termEg * termEp;
		termFn = speedResetTime * termIe;
		termDv = termFn * termAs;
		termHc = currentGain * load40;
		termEt = load24 * speedFilterTime;
		termEb = speedResetTime * termGe;
		termEf = termEb * currentResetTime;
		termEc = load40 * load8;
		termGt = termGe * termGe;
		termHb = speedResetTime * termGt;
		termT = termHb * currentResetTime;
		// termDu is torqueConstant times voltageConstant. Together with resistance and inductance
		// it appears only in the two denominator blocks.
		termDu = torqueConstant * voltageConstant;
		termHn = load32 * speedFilterTime;
		termEe = load0 * load40;
		termDq = currentGain * load0;
		termEy = load40 * currentResetTime;
		termEx = *omega * termEm;
		termJf = termEy * termEx;
		termId = Math.Cos(termFe);
		termFm = termEz * termId;
		termDr = termGd * termFm;
		termIc = Math.Cos(termDx);
		termFl = torqueConstant * termIc;
		termBy = termFl * termEh;
		termGn = *omega * termFa;
		termIb = termEy * termGn;
		termFk = termFl * termFm;
		termEa = termEb * termIc;
		termHm = load8 * speedFilterTime;
		termEj = termGe * load24;
		termIa = termEm * torqueConstant;
		termGm = termEj * termIa;
		termFd = termAs * currentGain;
		termFv = speedGain * termGc;
		termGs = termFd * termFv;
		termDt = termFa * torqueConstant;
		termFc = termEj * termDt;
		termHz = speedGain * termId;
		termHl = termFd * termHz;
		termKi = load0 * load32;
		termFu = resistance * speedFilterTime;
		termDl = load32 * load8;
		termQk = *omega * load8;
		termGl = termQk * termIa;
		// The first block's polynomial is split into eight partial sums (termHk, termIr, termKr,
		// termNb, termNa, termMz, termRe and termRd). Moving a term between them changes only the
		// rounding.
		termHk = -termGu * termEq - termDz * termEq + termDv * termHc * termEt + termEf * termEc * resistance - termT * termDu * termHn + termEf * termEe * resistance + termDv * termDq * termHn - termJf * termDr - termJf * termBy - termIb * termFk + termIb * termEq + termEa * termHc * termHm - termGm * termGs - termFc * termHl - termT * termKi * termFu - termT * termDl * termFu - termGl * termHl;
		termEw = termHb * termIc;
		termFj = currentGain * load16;
		termFt = termGe * load8;
		termEl = speedResetTime * termFa;
		termHj = termFt * termEl;
		termEo = termIe * load24;
		termLw = termEo * termEp;
		termFi = currentResetTime * termFa;
		termIt = termEo * termFi;
		termHi = load40 * load24;
		termGb = load40 * speedFilterTime;
		termIs = termIc * currentGain;
		termGk = termIs * termFv;
		termKu = currentGain * load32;
		termEk = load24 * currentResetTime;
		termHa = load8 * currentResetTime;
		termEi = speedResetTime * termGt * termGe;
		termGa = load16 * load24;
		termGz = currentResetTime * speedFilterTime;
		termGj = load32 * currentResetTime;
		termIr = termEa * termDq * termEy - termEw * termFj * load24 - termHj * termDr - termHj * termBy + termLw * termDr + termLw * termBy + termIt * termFk - termT * termHi * termFu + termEf * termDu * load40 + termDv * termFj * termGb - termGl * termGk + termEa * termDq * load8 - termEw * termKu * termEk - termEw * termFj * termHa - termIt * termEq + termEi * termIs * termGa * termGz + termDv * termDq * termGj - termEw * termDq * termEk;
		termIq = termEi * currentResetTime;
		termIp = load16 * load32;
		termKt = inductance * speedFilterTime;
		termGy = load32 * load24;
		termNl = load0 * load8;
		termHy = termEg * termFi;
		termFh = termEy * termEb * termEm;
		termQj = speedResetTime * *omega * termAs;
		termIo = load16 * load40;
		termLv = speedResetTime * termGt * *omega;
		termKh = termLv * termFd;
		termKs = load0 * load24;
		termKr = termIq * termIp * termKt + termIq * termGy * termKt - termEw * termFj * termGj - termT * termNl * inductance - termT * termKi * inductance + termEa * termDq * load32 - termHy * termDr - termT * termDl * inductance - termFh * termEq - termT * termEe * termKt - termQj * termDq * load40 + termEa * termDq * termGb + termDv * termFj * load8 - termQj * termHc * load8 - termT * termHi * inductance - termT * termIo * inductance - termKh * termKs * termGz;
		termLu = termEy * termEb * termFa;
		termQi = termFn * termFd;
		termLt = termFt * termEp;
		termGr = termHb * termIs;
		termQh = load40 * termEm * torqueConstant;
		termKq = termIs * termHz;
		termGx = load16 * load8;
		termNb = -termLu * termDr + termDv * termKu * termHm + termQi * termEe * termGz + termDv * termFj * load32 + termLt * termFk - termGr * termDl * termGz + termEa * termFj * load40 - termQh * termKq - termGr * termNl * termGz - termLt * termEq - termKh * termGy * termGz + termDv * termKu * load24 - termHy * termBy + termQh * termGs - termKh * termGx * termGz + termFh * termFk - termT * termEc * termKt - termT * termIo * termFu;
		termQg = termFt * termFi;
		termJe = speedResetTime * termEm;
		termKg = termEo * termJe;
		termQf = termIe * load8;
		termJd = termHd * termEm;
		termKf = termQf * termJd;
		termKe = termQf * termDs;
		termQe = termEo * termEl;
		termHx = termQk * termDt;
		termLs = termJg * termJd;
		termNa = -termEw * termFj * termHn + termDv * termDq * load24 - termQg * termDr + termDv * termDq * termHa - termQg * termBy + termKg * termDr - termGr * termIo * termGz + termKf * termBy + termKe * termFk + termKg * termBy + termQe * termFk - termHx * termKq + termHx * termGs + termLs * termDr + termLs * termBy + termGu * termFk + termIq * termGa * termFu;
		termKp = termEg * termJe;
		termQd = *omega * load32;
		termKd = termQd * termIa;
		termKo = termEg * termEl;
		termFg = termQd * termDt;
		termKc = load40 * speedResetTime;
		termKb = termKc * termEx;
		termMz = -termT * termNl * termFu - termKh * termIp * termGz + termKp * termFk - termQe * termEq + termDv * termFj * termEy - termKd * termHl - termKp * termEq - termKo * termDr - termEw * termFj * termHm - termKd * termGk - termFg * termKq + termEa * termKu * load8 - termKo * termBy - termKb * termDr - termLu * termBy + termDz * termFk - termKb * termBy + termEa * termHc * load24;
		termLr = termKc * termGn;
		termLq = termGt * load24;
		termLp = termLq * termJd;
		termLo = termLq * termDs;
		termLn = termFt * termJe;
		termQc = termLv * termAs;
		termQb = load40 * termFa * torqueConstant;
		termRe = termIq * termKs * termKt + termIq * termGx * termKt - termLr * termFk + termLr * termEq - termLp * termFk + termDv * termDq * termHm + termLp * termEq + termLo * termDr + termLo * termBy + termQi * termEc * termGz + termLn * termFk - termLn * termEq - termQc * termFj * termEk + termFg * termGs + termQb * termHl + termQb * termGk + termKf * termDr;
		termRd = -termEw * termDq * termEt + termEa * termHc * termHa - termKe * termEq + termGm * termKq - termT * termDu * termHm + termIq * termGa * inductance - termQc * termFj * termEt + termDv * termHc * termEk - termGr * termKi * termGz - termEw * termKu * termEt - termT * termIp * resistance - termFc * termGk - termT * termGy * resistance - termGr * termHi * termGz + termDv * termKu * termHa - termT * termKs * resistance - termT * termGx * resistance - termT * termDu * load24;
		// Overall factor omega: at omega 0 this part is 0. The second block's factor makes termPp
		// 0 as well, so the magnitude divides by zero at omega 0.
		termQa = *omega * (termHk + termIr + termKr + termNb + termNa + termMz + termRe + termRd);

		// Second block: the y part of the denominator (termPp). The names are reused from the
		// first block, so any temporary read here must first be assigned in this block.
		termGe = *omega * *omega;
		termIe = termGe * termGe;
		termHd = speedResetTime * termIe * *omega;
		termHo = currentDelay * *omega;
		termFa = Math.Cos(termHo);
		termDs = termFa * currentGain;
		termGu = termHd * termDs;
		termDx = load0 * load24;
		termAs = currentResetTime * speedFilterTime;
		termFe = *omega * load8;
		termGc = speedDeadTime * *omega;
		termEh = Math.Cos(termGc);
		termEq = termEh * torqueConstant;
		termLm = termFe * termEq;
		termEg = speedDelay * *omega;
		termEm = Math.Cos(termEg);
		termEp = speedGain * termEm;
		termDz = termDs * termEp;
		termFn = Math.Sin(termHo);
		termDv = termFn * currentGain;
		termHc = Math.Sin(termEg);
		termEt = speedGain * termHc;
		termEv = termDv * termEt;
		termEb = termHd * currentResetTime;
		termEf = load32 * load24;
		termEc = resistance * speedFilterTime;
		termGt = termGe * *omega;
		termHb = speedResetTime * termGt;
		termT = termHb * currentResetTime;
		termDu = torqueConstant * voltageConstant;
		termDk = termHb * termFa;
		termEe = currentGain * load32;
		termFs = load8 * speedFilterTime;
		termFz = termIe * load24;
		termKa = currentResetTime * speedResetTime;
		termEy = termKa * termEh;
		termEx = termFz * termEy;
		termJf = torqueConstant * termFn;
		termId = currentGain * speedGain;
		termFm = termId * termEm;
		termDr = termJf * termFm;
		termIc = speedResetTime * termIe;
		termFl = termIc * termFn;
		termBy = currentGain * load16;
		termIb = load8 * currentResetTime;
		termHw = termIc * termDv;
		termEa = load0 * load8;
		termGw = termGt * load24;
		termEj = Math.Sin(termGc);
		termIa = currentResetTime * termEj;
		termGm = termGw * termIa;
		termFv = currentResetTime * termEh;
		termGs = termGw * termFv;
		termPz = termId * termHc;
		termDt = termJf * termPz;
		termHz = load24 * currentResetTime;
		termKi = load32 * load8;
		termNk = termKa * termEj;
		termDl = termFz * termNk;
		termJc = termFa * torqueConstant;
		termEs = termJc * termFm;
		termGl = load40 * currentResetTime;
		termJz = *omega * termEj;
		termHk = termGl * termJz;
		termFy = termJc * termPz;
		termEw = load40 * load24;
		termGq = -termGu * termDx * termAs - termLm * termDz + termLm * termEv - termEb * termEf * termEc + termT * termDu * load32 + termDk * termEe * termFs + termEx * termDr + termFl * termBy * termFs + termDk * termEe * termIb + termHw * termEa * termAs - termGm * termDr - termGs * termDt + termFl * termEe * termHz + termT * termKi * resistance + termDl * termEs + termHk * termFy + termT * termEw * resistance;
		termFt = load40 * speedResetTime;
		termEl = *omega * termEh;
		termHj = termFt * termEl;
		termEo = termFt * termJz;
		termFr = termGe * load32;
		termEu = termFr * termFv;
		termIt = termEj * torqueConstant;
		termJb = termFe * termIt;
		termHi = termDv * termEp;
		termGp = termDs * termEt;
		termKn = speedResetTime * termEh;
		termGb = termGw * termKn;
		termGk = termGe * load8;
		termJy = termGk * termFv;
		termEk = load0 * load32;
		termIn = inductance * speedFilterTime;
		termJa = speedResetTime * termGe;
		termHv = termGl * termJa * termEh;
		termEi = termJa * termFn;
		termIm = currentGain * load40;
		termFf = currentGain * load0;
		termHh = load16 * load40;
		termKm = load0 * load40;
		termFq = -termHj * termEs + termHj * termDt + termEo * termDr - termEu * termFy + termJb * termHi + termJb * termGp + termGb * termEs + termT * termEa * resistance - termJy * termDr + termHw * termEw * termAs - termEb * termEk * termIn - termHv * termDr - termEi * termIm * termFs - termEi * termFf * load32 + termFl * termBy * load24 - termEb * termHh * termIn + termT * termKm * termEc - termGb * termDt;
		termGy = speedResetTime * termEj;
		termLl = termGw * termGy;
		termIl = load16 * load24;
		termGv = load40 * speedFilterTime;
		termFh = speedResetTime * *omega * termFa;
		termLk = *omega * load32;
		termLj = termLk * termEq;
		termLi = termGk * termKn;
		termPy = load40 * termEj * torqueConstant;
		termIo = load24 * speedFilterTime;
		termPx = termGt * load32;
		termHu = termPx * termNk;
		termRc = -termLl * termDr + speedResetTime * termIe * termGt * currentResetTime * termIl * termIn - termJy * termFy - termEu * termDr - termEi * termFf * termGv + termDk * termBy * load8 - termFh * termFf * load40 - termLj * termDz + termDk * termFf * termIb - termGm * termFy - termLi * termDr - termPy * termEv + termHw * termKi * termAs + termFl * termFf * termIo - termEi * termIm * termIb + termDk * termIm * termIo - termHu * termDr;
		termHt = termGk * termIa;
		termJx = termGt * load8;
		termGr = termJx * termEy;
		termHs = termJx * termNk;
		termLh = termHd * termFa;
		termPw = termFr * termIa;
		termJw = termFr * termKn;
		termGx = termGe * load24;
		termIz = termGx * termEq;
		termPv = termFr * termGy;
		termRb = -termHu * termFy - termEi * termBy * load40 - termEi * termIm * load24 - termEb * termDx * termEc - termHt * termEs + termHt * termDt - termGr * termDt - termHs * termDr - termEi * termEe * load8 + termDk * termFf * termFs - termLh * termBy * termHz - termPw * termEs + termPw * termDt - termFh * termIm * load8 - termJw * termDr - termIz * termHi - termJw * termFy - termPv * termEs;
		termJv = termGl * termEl;
		termKl = load16 * load32;
		termJe = termGx * termIt;
		termPu = load32 * currentResetTime;
		termLg = load32 * speedFilterTime;
		termMy = -termJv * termEs + termEo * termFy - termEb * termKl * inductance + termFl * termBy * termIb + termHw * termEk * termAs - termIz * termGp - termJe * termDz + termJe * termEv + termHw * termHh * termAs + termT * termEk * resistance - termLi * termFy - termHv * termFy - termGu * termKl * termAs - termGu * termEf * termAs + termDk * termEe * load24 + termFl * termBy * termPu + termFl * termBy * termLg;
		termPt = termLk * termIt;
		termKo = load16 * load8;
		termLf = termHb * termDs;
		termIy = load40 * load8;
		termHr = termT * termHh * resistance + termT * termDu * load8 - termLh * termBy * termIo + termDk * termIm * termHz - termEb * termKl * termEc - termEb * termEf * inductance + termLj * termEv + termPt * termHi - termEb * termKo * termEc - termEb * termDu * termIo + termDk * termFf * termLg + termLf * termIy * termAs + termT * termIy * termEc + termT * termDu * termGv - termEb * termDx * inductance - termEb * termKo * inductance + termT * termKm * inductance + termT * termIy * inductance;
		termLe = termGl * termJa * termEj;
		termPs = termGk * termGy;
		termKk = -termLl * termFy - termEi * termFf * load8 + termDk * termBy * termGv + termGr * termEs - termGu * termKo * termAs + termJv * termDt + termHk * termDr - termLe * termEs + termLe * termDt - termDl * termDt - termEb * termEa * termIn - termPs * termEs + termPs * termDt + termPt * termGp + termLf * termKm * termAs - speedResetTime * termIe * termGe * termDv * termIl * termAs + termDk * termFf * termPu;
		termPr = load40 * termEh * torqueConstant;
		termPq = termPx * termEy;
		termMx = -termEb * termIl * resistance + termPr * termHi + termGs * termEs + termFl * termFf * termHz + termDk * termFf * load24 - termHs * termFy + termPq * termEs - termPq * termDt - termEb * termKi * termIn - termEb * termEw * termIn + termPv * termDt - termEi * termFf * termGl + termEx * termFy + termDk * termBy * load32 + termDk * termBy * termGl + termPr * termGp + termPy * termDz + termFl * termEe * termIo;
		// The eight partial sums are added and multiplied by omega, matching the first block's
		// form.
		termPp = *omega * (termGq + termFq + termRc + termRb + termMy + termHr + termKk + termMx);

		// Third block: the x part of the numerator (termOn). Besides the dead time and the current
		// and speed delays, it takes the sine and cosine of positionDelay * omega, and like the
		// speed-loop numerator it contains no resistance or inductance.
		termJg = speedDeadTime * *omega;
		termHd = Math.Sin(termJg);
		termHo = positionDelay * *omega;
		termFa = Math.Cos(termHo);
		termDs = termHd * termFa;
		termGu = speedDelay * *omega;
		termDx = Math.Sin(termGu);
		termAs = termDs * termDx;
		termGd = currentDelay * *omega;
		termEz = Math.Sin(termGd);
		termFe = *omega * *omega;
		termEh = termEz * termFe * load24;
		termLm = Math.Sin(termHo);
		termEg = termHd * termLm;
		termEm = speedFilterTime * termFe;
		termEp = termEg * termEm;
		termDz = Math.Cos(termGu);
		termEd = termDz * speedResetTime;
		termFn = termEz * load40;
		termDv = termEd * termFn;
		termEt = Math.Cos(termJg);
		termEv = termEt * termFa;
		termEr = termDx * speedResetTime;
		termEb = termEv * termEr;
		termEf = termFe * *omega;
		termEc = termEf * currentResetTime;
		termEn = termEz * load32;
		termJu = termEc * termEn;
		termHb = termDs * termEm;
		termT = Math.Cos(termGd);
		termDu = termT * load40;
		termHn = termEd * termDu;
		termDk = termFe * termFe;
		termEe = speedFilterTime * termDk;
		termFs = termEv * termEe;
		termIx = termDx * currentResetTime;
		termDq = termT * load24;
		termFz = termIx * termDq;
		termEy = termDz * currentResetTime;
		termEx = termEz * load24;
		termJf = termEy * termEx;
		termFm = termEv * speedFilterTime;
		termDr = *omega * termDx;
		termLd = termDr * termFn;
		termFl = speedFilterTime * termEf;
		termBy = termDs * termFl;
		termFb = termEz * load8;
		termGn = termEd * termFb;
		termFk = termEc * termDq;
		termEa = speedFilterTime * termDk * *omega;
		termHm = termEg * termEa;
		termMw = currentResetTime * termT;
		termGw = termMw * load24;
		termEj = termEd * termGw;
		termGm = termDs * termEe;
		termFd = termEy * termDq;
		termGs = termEy * termDu;
		termDt = termDk * currentResetTime;
		termFc = termDt * termDq;
		termHl = termFe * currentResetTime;
		termJt = termHl * termDu;
		termFu = termEv * termEm;
		termJs = termIx * termDu;
		termDl = termDs * termDz;
		termJc = speedResetTime * *omega;
		termEs = termJc * termFn;
		termGl = -termAs * termEh - termDv * termEp + termEb * termJu + termHb * termHn - termFs * termFz - termFs * termJf - termFm * termLd + termBy * termGn + termAs * termFk - termHm * termEj - termGm * termFd + termHb * termGs - termEb * termFc + termEb * termJt + termFu * termJs - termDl * termEs;
		termJz = termDs * termEr;
		termHk = termHl * termFn;
		termHg = termEg * termDx;
		termEw = termEz * *omega;
		termFj = termEw * load32;
		termGq = termEv * termDz;
		termEl = termEg * termFl;
		termHj = termMw * load40;
		termLc = termEd * termHj;
		termEo = termEv * termFl;
		termLw = termIx * termFb;
		termEu = termEt * termLm;
		termFi = termEu * termEe;
		termIt = termMw * load8;
		termJb = termEd * termIt;
		termPo = termEy * termFb;
		termHf = termIx * termEn;
		termGb = termT * load8;
		termIk = termHl * termGb;
		termIs = termEc * termFb;
		termJy = currentResetTime * termEz;
		termLb = termJy * load40;
		termLa = termEr * termLb;
		termEk = termDs * termEd;
		termPn = currentResetTime * *omega;
		termHa = termPn * termFn;
		termMv = speedResetTime * termFe;
		termHv = termMv * termGb;
		termEi = termEv * termDx;
		termGa = termEg * termEe;
		termFf = -termJz * termHk + termHg * termFj + termGq * termEh + termEl * termLc + termEo * termLw - termFi * termJb + termBy * termPo + termEo * termHf - termHg * termIk + termEb * termIs - termEl * termLa + termEk * termJu - termDl * termHa + termDl * termHv - termEi * termHa + termGa * termFz;
		termGj = termT * load32;
		termMu = termHl * termGj;
		termHh = termHl * termEn;
		termIr = termPn * termDu;
		termIq = termJy * load8;
		termIp = termEd * termIq;
		termFq = termEg * termDz;
		termJr = termT * *omega;
		termGy = termJr * load32;
		termJq = termDt * termEx;
		termPm = termEd * termEn;
		termIl = termJy * load32;
		termPl = termEd * termIl;
		termGv = termEg * speedFilterTime;
		termHy = termFe * termDz;
		termPk = termHy * termFb;
		termIw = termDs * speedFilterTime;
		termPj = termHy * termGb;
		termPi = termHy * termEn;
		termLk = termEy * termGb;
		termGi = termEr * termDq;
		termGo = -termHg * termMu + termGq * termHh - termAs * termIr + termGa * termIp - termFq * termGy + termJz * termJq + termBy * termPm - termFs * termPl - termFs * termIp + termGa * termPl - termGv * termPk + termIw * termPj - termGv * termPi + termEl * termLk - termEp * termJs - termFs * termGi;
		termLi = termEr * termDu;
		termMt = termIx * termFn;
		termKz = termMw * load32;
		termPh = termEd * termKz;
		termJp = termEr * termFb;
		termFx = termEu * termFl;
		termLv = termIx * termGj;
		termHu = termHl * termFb;
		termLu = termDx * termT * load40;
		termJo = termDz * termT * load40;
		termJn = termEy * termGj;
		termHt = termEy * termFn;
		termLt = termEy * termEn;
		termGr = termEu * termEd;
		termHs = termEf * termDz;
		termPg = termHs * termDq;
		termKj = termFu * termLi - termHb * termMt - termFi * termPh - termGm * termJb + termEo * termJp + termFx * termLv - termEl * termLw - termGm * termPh - termAs * termHu + termEg * termLu - termDs * termJo + termEl * termJn - termEp * termHt + termBy * termLt + termGr * termIs + termGv * termPg;
		termLh = termEr * termGb;
		termIj = termEc * termEx;
		termJm = termDz * termEz * load40;
		termPf = termEu * termEa;
		termGx = termJy * load24;
		termIz = termEd * termGx;
		termPe = termEd * termLb;
		termKy = termEd * termGb;
		termJl = termEr * termEn;
		termJv = termFe * termDx;
		termPd = termJv * termGb;
		termKl = termJv * termGj;
		termGh = termEu * termDz;
		termJe = termBy * termLh - termHg * termIj + termHg * termHa - termEv * termJm + termEi * termHv - termPf * termIz + termFx * termPe - termEo * termKy + termEo * termJl - termGv * termPd - termGv * termKl - termEl * termHf + termGa * termGi - termGr * termFc + termGr * termJt + termGh * termIj;
		termKg = termEd * termGj;
		termKx = termEf * termDx;
		termJk = termKx * termEx;
		termKf = termEg * termEr;
		termPc = termDr * termDu;
		termPb = *omega * termDz;
		termHx = termPb * termDu;
		termLs = termDx * termEz * load40;
		termMs = termEw * load8;
		termIv = termEu * speedFilterTime;
		termKp = -termEo * termKg - termGv * termJk + termGv * termLd - termKf * termJt - termFm * termPg - termIw * termPc - termEk * termFc + termFm * termHx + termDs * termLs + termDl * termMu - termGh * termMs - termKf * termJu + termGa * termJf - termFq * termIr - termIv * termPc - termGh * termFj;
		termKd = termMv * termGj;
		termJj = termJr * load8;
		termIi = termEv * termEd;
		termMr = termEc * termGb;
		termFg = speedResetTime * termEf;
		termMq = termFg * termDq;
		termIy = termJc * termDu;
		termKc = termEc * termGj;
		termPa = termEr * termGw;
		termOz = termEd * termEx;
		termMz = termJv * termFb;
		termRa = termGh * termIk - termGh * termHa + termGh * termHv - termEp * termLi + termEi * termKd - termFq * termJj - termIi * termMr + termFm * termPk - termGq * termMq + termGq * termIy - termIi * termKc - termPf * termPa - termFq * termHu - termFs * termOz + termFu * termDv - termIv * termMz;
		termMp = termT * termFe * load24;
		termLp = termEd * termDq;
		termFp = termEu * termDx;
		termMo = termMv * termEn;
		termLo = termEr * termHj;
		termLe = termEr * termIq;
		termLn = termEr * termIl;
		termIh = termFg * termEx;
		termMn = termJv * termEn;
		termQz = termGr * termJu + termGh * termKd + termGh * termMu - termIi * termJq + termEi * termMp - termGm * termLp - termFp * termMo + termFx * termLo - termAs * termHh + termFi * termLe + termFi * termLn + termEi * termIh + termAs * termMq - termEu * termJo - termFp * termJj - termIv * termMn;
		termOy = termIx * termGb;
		termOx = termEr * termEx;
		termMm = termEu * termEr;
		termJi = termMv * termFb;
		termMl = termFx * termOy + termFi * termOx - termAs * termIy + termMm * termKc + termMm * termMr + termGh * termIh - termFp * termEh + termGq * termJi - termGq * termFk + termGq * termIr - termFp * termHu + termFp * termFk - termAs * termJi - termFq * termHh + termFq * termMq + termFx * termLt;
		termMk = termEu * termEm;
		termOw = termEr * termFn;
		termMx = termHy * termGj;
		termOv = termDs * termEa;
		termNj = termGq * termHu - termFp * termHh + termFp * termMq - termMk * termOw - termFi * termLp + termGq * termMo + termMk * termHn - termGh * termEs - termAs * termMo + termJz * termMr - termEl * termJp + termIv * termPj + termIv * termMx - termOv * termIz + termBy * termPe + termJz * termKc;
		termKw = termEr * termGj;
		termOu = termIx * termEx;
		termQy = termBy * termKw - termFp * termIr + termFi * termOu + termFx * termGn + termMm * termJq - termKf * termIs + termGh * termMp + termGm * termOx - termFp * termIy + termEk * termJt - termIw * termMz - termHg * termHv - termFp * termJi + termIi * termHk - termFq * termIy + termFm * termKl;
		termOt = termKx * termDq;
		termOs = termHs * termEx;
		termMj = termFm * termPi - termHg * termKd - termMk * termMt + termFx * termLh - termEv * termLu + termIw * termMx - termEi * termMs - termGv * termHx + termDl * termIk + termIv * termOt + termIv * termOs - termEl * termJl - termEi * termFj + termEi * termIk + termEk * termIs - termHb * termOw;
		termMi = termEg * termEd;
		termOr = termEv * termEa;
		termKv = termPb * termFn;
		termOq = termEr * termIt;
		termNi = termEi * termMu + termIw * termOs - termIw * termMn - termEo * termLk + termGq * termJj + termDl * termIj - termFq * termJi + termFx * termPm + termEi * termIj + termMi * termJq + termEu * termLs + termFx * termKw + termOr * termEj - termIv * termKv + termFu * termHt + termGa * termOq;
		termOp = termEr * termKz;
		termNh = termGa * termOp - termFq * termEh + termEl * termKy + termBy * termOy - termAs * termJj - termMm * termHk + termHg * termMs - termEo * termLc + termMk * termGs - termHg * termIh - termFi * termFd - termFs * termOq + termBy * termLo - termFq * termMo + termMi * termMr - termIw * termKv;
		termOo = termEr * termGx;
		termQx = -termOv * termPa + termDl * termKd - termFs * termOp + termEg * termJm + termFq * termFk + termDl * termMp - termEo * termJn + termFm * termPd - termEi * termEs + termBy * termLv + termFx * termPo - termOr * termOo + termEo * termLa + termFm * termJk - termHg * termMp + termHg * termEs;
		termNg = termGm * termLe + termEl * termKg + termGm * termOu + termKf * termFc + termMi * termKc - termFp * termGy - termAs * termGy + termDl * termIh + termGq * termGy + termGm * termLn - termDl * termMs - termMi * termHk - termDl * termFj + termIw * termOt + termGa * termOz + termHm * termOo;
		// Sixteen partial sums are combined and scaled by -positionGain * speedGain * currentGain
		// * torqueConstant. The fourth block uses the same product with the opposite sign, so a
		// zero in any of these factors makes the magnitude 0.
		termOn = -positionGain * speedGain * currentGain * torqueConstant * (termGl + termFf + termGo + termKj + termJe + termKp + termRa + termQz + termMl + termNj + termQy + termMj + termNi + termNh + termQx + termNg);

		// Fourth block: the y part of the numerator (termNn), again reassigning every temporary it
		// reads.
		termJg = speedDeadTime * *omega;
		termHd = Math.Cos(termJg);
		termHo = positionDelay * *omega;
		termFa = Math.Sin(termHo);
		termDs = termHd * termFa;
		termGu = speedDelay * *omega;
		termDx = Math.Sin(termGu);
		termAs = termDs * termDx;
		termGd = *omega * *omega;
		termEz = currentResetTime * termGd;
		termFe = currentDelay * *omega;
		termGc = Math.Cos(termFe);
		termEh = termGc * load32;
		termEq = termEz * termEh;
		termEg = termGd * *omega;
		termEm = currentResetTime * termEg;
		termEp = Math.Sin(termFe);
		termDz = termEp * load24;
		termEd = termEm * termDz;
		termDv = termDs * speedFilterTime;
		termHc = *omega * termDx;
		termEt = termEp * load40;
		termEv = termHc * termEt;
		termEb = Math.Sin(termJg);
		termEf = termEb * termFa;
		termEc = speedFilterTime * termEf;
		termEn = Math.Cos(termGu);
		termJu = *omega * termEn;
		termGt = termJu * termEt;
		termT = Math.Cos(termHo);
		termDu = termEb * termT;
		termHn = termEg * speedFilterTime;
		termHq = termDu * termHn;
		termDk = termEn * speedResetTime;
		termEe = termGc * load8;
		termFs = termDk * termEe;
		termDq = termDs * termEn;
		termFz = termGc * load24;
		termKa = termEm * termFz;
		termEx = termGd * termGd;
		termId = speedFilterTime * termEx * *omega;
		termFm = termDu * termId;
		termDr = currentResetTime * termGc;
		termLd = termDr * load24;
		termIc = termDk * termLd;
		termBy = speedFilterTime * termEx;
		termFb = termDs * termBy;
		termGn = termDx * currentResetTime;
		termIb = termGn * termFz;
		termMh = speedFilterTime * termGd;
		termHw = termDs * termMh;
		termEa = termGc * load40;
		termHm = termGn * termEa;
		termGw = termGd * termEn;
		termEj = termEp * load32;
		termIa = termGw * termEj;
		termFd = termDs * termHn;
		termFv = termEp * load8;
		termGs = termGn * termFv;
		termDt = termHd * termT;
		termFc = termDt * termHn;
		termHz = termGn * termEh;
		termJt = termGn * termEj;
		termFu = termDu * termDk;
		termJs = termEm * termEe;
		termDl = termDx * speedResetTime;
		termJc = termDr * load40;
		termEs = termDl * termJc;
		termGl = termDl * termEa;
		termHk = termAs * termEq + termAs * termEd - termDv * termEv - termEc * termGt - termHq * termFs - termDq * termKa + termFm * termIc - termFb * termIb + termHw * termHm + termDv * termIa + termFd * termGs - termFc * termHz + termFd * termJt - termFu * termJs - termFc * termEs + termHw * termGl;
		termFy = termDl * termFz;
		termEw = termDl * termEj;
		termOm = termDl * termFv;
		termFt = termDt * termBy;
		termEl = currentResetTime * termEp;
		termHj = termEl * load8;
		termLc = termDl * termHj;
		termEo = termGn * termDz;
		termFr = termDt * termDx;
		termEu = speedResetTime * termGd;
		termFi = termEu * termEj;
		termJb = termDr * load8;
		termHi = termDl * termJb;
		termGp = termEf * termBy;
		termHf = termEn * currentResetTime;
		termKn = termHf * termFz;
		termIk = termEf * termMh;
		termOl = termHf * termEa;
		termGk = termEm * termEh;
		termLb = termEl * load32;
		termLa = termDl * termLb;
		termEk = termDu * termBy;
		termIn = termHf * termDz;
		termHa = speedResetTime * termEg;
		termJa = termHa * termDz;
		termHv = termEp * *omega;
		termMg = termHv * load8;
		termIm = termDr * load32;
		termGa = termDl * termIm;
		termFf = termDl * termEt;
		termGj = -termFb * termFy + termFd * termEw + termFd * termOm - termFt * termLc - termFt * termEo + termFr * termFi - termFb * termHi - termGp * termKn + termIk * termOl - termFu * termGk - termFt * termLa - termEk * termIn + termAs * termJa - termAs * termMg - termFb * termGa - termIk * termFf;
		termIu = termDt * speedFilterTime;
		termHh = termGw * termEe;
		termIr = termEl * load40;
		termKm = termDl * termIr;
		termIp = termDk * termJc;
		termFq = currentResetTime * *omega;
		termJr = termFq * termEt;
		termLl = termDs * termId;
		termJq = termEl * load24;
		termOk = termDl * termJq;
		termIl = termHf * termEj;
		termMf = termDt * termDk;
		termOj = termEx * currentResetTime;
		termMe = termOj * termFz;
		termHy = termDk * termDz;
		termOi = termHf * termEe;
		termFh = termEf * termEn;
		termMd = termGc * termGd * load24;
		termLj = termGw * termEh;
		termGi = termEf * termDx;
		termGo = termDu * termDx;
		termMt = -termIu * termHh + termFd * termKm - termHq * termIp - termAs * termJr - termLl * termOk + termHq * termEw - termFc * termIl + termMf * termMe - termEk * termHy - termFd * termOi + termHq * termJt + termFh * termMd - termIu * termLj + termGi * termKa - termGo * termJr - termEk * termFy;
		termKz = termDx * termEp * load40;
		termMc = termEu * termEe;
		termJp = termFq * termEa;
		termFx = termEz * termFv;
		termKh = termDt * termId;
		termKs = termDk * termJq;
		termHu = speedResetTime * *omega;
		termKr = termHu * termEt;
		termMb = termEu * termEh;
		termJo = termHa * termFz;
		termJn = termEz * termEj;
		termHt = termDs * termDl;
		termMa = termEz * termEa;
		termJx = termOj * termDz;
		termHs = termHu * termEa;
		termKj = termEz * termEt;
		termKq = termEf * termKz + termAs * termMc - termGi * termJp - termGi * termFx + termKh * termKs - termAs * termKr + termGo * termMc + termAs * termMb + termGi * termJo - termGi * termJn + termHt * termMa - termFu * termJx - termHt * termMe - termGi * termHs + termGo * termMb + termFu * termKj;
		termIj = termEu * termFv;
		termHe = termDu * termEn;
		termJm = termEm * termEj;
		termJw = termEm * termFv;
		termGx = termEg * termEn;
		termIz = termGx * termDz;
		termKy = termHf * termEh;
		termJl = termGd * termDx;
		termNb = termJl * termEe;
		termOh = termEf * termId;
		termOg = termDl * termLd;
		termHp = termEf * termHn;
		termGh = termHf * termFv;
		termKg = -termGi * termIj + termHe * termJn + termHt * termJm + termHt * termJw - termIu * termIz + termGo * termJa + termIu * termGt - termFd * termKy + termDv * termNb + termHe * termIj + termHe * termHs - termHe * termJo - termOh * termOg + termHp * termEs + termHp * termGh + termHe * termFi;
		termKx = termGc * *omega;
		termJk = termKx * load32;
		termJd = termKx * load8;
		termKe = termEp * termGd * load24;
		termHx = termDt * termMh;
		termLg = termEn * termEp * load40;
		termMy = termHf * termEt;
		termNa = termDk * termHj;
		termKp = termFt * termKn + termHe * termJk + termHe * termJd + termHe * termKe - termGi * termKe - termFb * termIn + termGo * termMd - termHx * termOl + termGp * termLc - termDu * termLg - termGo * termKr + termHw * termMy - termEk * termNa - termHe * termKa + termHe * termJp + termHe * termFx;
		termOf = termGn * termEt;
		termJj = termEn * termGc * load40;
		termIi = termDt * termDl;
		termFg = termDt * termEn;
		termLf = termDl * termEe;
		termOe = termDk * termFv;
		termKb = termHv * load32;
		termOd = termDk * termLb;
		termLz = termDu * termDl;
		termQw = termHx * termOf - termFd * termFs + termFh * termEd - termFc * termGh + termDt * termJj - termIi * termJs - termFh * termJr + termFh * termMc + termFg * termMg - termFc * termLf - termFc * termOe + termFg * termKb + termGp * termLa - termEk * termOd - termLz * termMe + termLz * termMa;
		termOc = termDl * termEh;
		termHr = termDu * speedFilterTime;
		termLr = termEg * termDx;
		termOb = termLr * termDz;
		termLq = termDk * termEh;
		termFp = termEz * termEe;
		termOa = termDx * termGc * load40;
		termIh = termEf * termDk;
		termMn = termFh * termMb - termFc * termOc + termHr * termOb - termFd * termLq - termAs * termKb + termAs * termFp + termEc * termHh + termFh * termJa - termDu * termOa - termFg * termFp + termLz * termJw - termMf * termMa - termIh * termMe - termHr * termEv - termFg * termEq + termFr * termJd;
		termKk = termDu * termMh;
		termLy = termEf * termDl;
		termJi = termGx * termFz;
		termNz = termJu * termEa;
		termQv = -termFh * termKr + termIh * termJw + termIh * termMa + termIh * termJm - termGo * termMg - termEk * termIb + termKk * termHm + termLy * termGk + termLy * termJs - termGi * termFi - termHr * termJi + termFr * termJk + termLz * termJm + termHr * termNz + termLy * termJx + termHq * termGs;
		termMl = termGw * termFv;
		termNy = termLr * termFz;
		termNx = termJl * termFv;
		termNw = termDk * termEj;
		termNv = termDl * termDz;
		termNu = termDk * termJb;
		termNj = -termEf * termJj + termHr * termMl - termIi * termGk - termGo * termKb + termFr * termKe + termGo * termFp - termIu * termNy + termIu * termNx - termFc * termNw - termLy * termKj + termHp * termIl - termFt * termNv + termHx * termFf - termDt * termKz + termFt * termNu - termMf * termJw;
		termKw = termJl * termEj;
		termNt = termJl * termEh;
		termNs = termDk * termEa;
		termNr = termDk * termFz;
		termNq = termGn * termEe;
		termQu = termIu * termKw + termDv * termNt - termFg * termMd - termFh * termMg + termGo * termEq + termIk * termNs - termEc * termKw - termGp * termNr + termFr * termJp + termHp * termOe - termFr * termKa - termFb * termNa + termHr * termIa + termHp * termNq - termFh * termKb + termEc * termLj;
		termMj = termDk * termIm;
		termQt = termDv * termOb + termEc * termNy - termFb * termOd + termFr * termFx + termGo * termEd + termHp * termNw - termDs * termOa - termFg * termEd + termEc * termIz + termHp * termHz + termLl * termIc + termFg * termJr + termFh * termFp - termGp * termNu + termKk * termMy + termFt * termMj;
		termNp = termDk * termIr;
		termKv = termHc * termEa;
		termNi = -termIi * termJx - termGp * termMj + termFh * termEq - termDv * termJi + termDq * termJp - termHq * termOi + termHp * termNp - termOh * termKs + termGp * termEo - termFg * termMc - termHq * termKy + termHr * termNb - termEc * termKv - termEc * termNx - termFg * termMb - termEk * termHi;
		termNo = termDk * termEt;
		termNh = -termFc * termNp + termIu * termKv - termFd * termIp + termDq * termJd - termFg * termJa + termFg * termKr - termHy * termFb + termHw * termNo - termGi * termJd + termDq * termFx + termHr * termNt + termKk * termGl + termFt * termNr - termEk * termGa + termDq * termJk - termIk * termOf;
		termQs = termHp * termLf + termFr * termJn + termDq * termJn + termHs * termDq - termGi * termJk - termDq * termJo + termIi * termKj + termHp * termOc - termFm * termOk + termDq * termIj - termMf * termJm + termHq * termKm + termDq * termKe + termDq * termFi + termGp * termNv + termKh * termOg;
		termLx = termDs * termDk;
		termNg = termFr * termHs - termFr * termJo - termLx * termJs - termLx * termGk + termKk * termNo - termLx * termJx + termLx * termKj - termDs * termLg + termAs * termMd + termDv * termNz + termHq * termOm + termDv * termMl - termFc * termNq - termHx * termNs + termFr * termIj - termHq * termLq;
		termNn = positionGain * speedGain * currentGain * torqueConstant * (termHk + termGj + termMt + termKq + termKg + termKp + termQw + termMn + termQv + termNj + termQu + termQt + termNi + termNh + termQs + termNg);

		// Combines exactly as in drehzahlregleroffen: the magnitude ratio of numerator to
		// denominator, and the phase as the numerator angle minus the denominator angle.
		termQr = Math.Sqrt(pow(termNn, 2) + pow(termOn, 2));
		termQq = Math.Atan2(termNn, termOn);
		// Atan2 takes termPp as y and termQa as x. The phase difference is left unwrapped and lies
		// in [-2pi, 2pi].
		termQp = Math.Sqrt(pow(termPp, 2) + pow(termQa, 2));
		termQo = Math.Atan2(termPp, termQa);
		*dBetrag = termQr / termQp;
		*dPhase = -termQo + termQq;
		return 0;
	}

	/// <summary>
	/// Thin wrapper over Math.Abs; NaN stays NaN.
	/// </summary>
	internal static double abs(double _X)
	{
		return Math.Abs(_X);
	}

	/// <summary>
	/// Computes the current-controller reset time and gain from resistance, inductance and the
	/// current delay, and writes them to Strom +8 and +0. Strom +16 gets the gain divided by
	/// Umrichter +80, and +24 a copy of the reset time. With b = currentDelay / 2, the long
	/// expressions reduce to reset time = (L^3 + 2bRL^2 + 2b^2R^2L + 2b^3R^3) / ((L^2 + 2bLR +
	/// 2b^2R^2) * R) and gain = the same numerator / (4b (L + bR)^2).
	/// </summary>
	internal unsafe static int stromregler(sMotor* pMotor, sUmrichter* pUmrichter, sStrom* pStrom)
	{
		int motorType = *(int*)((nint)pMotor + 40);
		double resistance;
		double inductance;
		// Only resistance and inductance are needed here, so the branch leaves out the two
		// constants, but its list of type codes must match the other routines'.
		if (motorType == 2 || motorType == 3 || motorType == 5 || motorType == 6)
		{
			resistance = *(double*)((nint)pMotor + 8) / 2.0 + *(double*)pUmrichter;
			inductance = *(double*)((nint)pMotor + 16) / 2.0;
		}
		else
		{
			resistance = *(double*)((nint)pMotor + 8) + *(double*)pUmrichter;
			inductance = *(double*)((nint)pMotor + 16);
		}
		double currentDelay = *(double*)((nint)pUmrichter + 8);
		// num5 and num7 are minus and plus half the current delay, and num6 and num8 are 1. So
		// num9, num10 and num13 are 1, and num14 equals num11. Every product with these factors
		// collapses, which gives the reduced forms in the method comment.
		double num5 = -0.5 * currentDelay;
		double num6 = 1.0;
		double num7 = 0.5 * currentDelay;
		double num8 = 1.0;
		double num9 = global::Module1.pow(num8, 2);
		double num10 = global::Module1.pow(num8, 3);
		double num11 = global::Module1.pow(num7, 2);
		double num12 = global::Module1.pow(num7, 3);
		double num13 = global::Module1.pow(num6, 2);
		double num14 = global::Module1.pow(num5, 2);
		// Example with a delay of 0.0002 (b = 0.0001), R = 1 and L = 0.01: the numerator is about
		// 1.0202e-6 and the reset-time divisor about 1.0202e-4, so the reset time is about 0.0100,
		// close to L / R. The gain is 1.0202e-6 / (4e-4 * 0.0101^2), about 25.0.
		double inductanceSquared = global::Module1.pow(inductance, 2);
		double inductanceCubed = global::Module1.pow(inductance, 3);
		double resistanceSquared = global::Module1.pow(resistance, 2);
		double resistanceCubed = global::Module1.pow(resistance, 3);
		*(double*)((nint)pStrom + 8) = (num6 * num9 * inductanceSquared * num7 * resistance - num10 * inductanceSquared * num5 * resistance + num6 * num10 * inductanceCubed + num6 * num12 * resistanceCubed - num11 * resistanceCubed * num5 * num8 + num6 * num11 * resistanceSquared * num8 * inductance - num5 * inductance * num7 * num9 * resistanceSquared) / (num9 * num6 * inductanceSquared + inductance * num8 * num7 * resistance * num6 - inductance * num5 * resistance * num9 + num11 * resistanceSquared * num6 - num5 * num7 * resistanceSquared * num8) / num8 / resistance;
		*(double*)pStrom = 0.5 * (num6 * num9 * inductanceSquared * num7 * resistance - num10 * inductanceSquared * num5 * resistance + num6 * num10 * inductanceCubed + num6 * num12 * resistanceCubed - num11 * resistanceCubed * num5 * num8 + num6 * num11 * resistanceSquared * num8 * inductance - num5 * inductance * num7 * num9 * resistanceSquared) / (-2.0 * num6 * num5 * num8 * inductance * num7 * resistance - num6 * num5 * num9 * inductanceSquared + num13 * inductance * num11 * resistance + num13 * inductanceSquared * num7 * num8 - num6 * num5 * num11 * resistanceSquared + num8 * resistanceSquared * num14 * num7 + num14 * num9 * inductance * resistance);
		*(double*)((nint)pStrom + 16) = *(double*)pStrom / *(double*)((nint)pUmrichter + 80);
		*(double*)((nint)pStrom + 24) = *(double*)((nint)pStrom + 8);
		// A current delay of 0 makes the gain divisor 0, giving an infinite gain, while the reset
		// time becomes L / R. A resistance of 0 makes the reset time a division by zero. The
		// status is 0 in both cases.
		return 0;
	}

	/// <summary>
	/// Writes to *dBetrag the magnitude of a current-loop ratio at the frequency *omega, using the
	/// current gain and reset time from Strom; no phase is written. The denominator's parts are the
	/// numerator's parts plus currentResetTime * omega * resistance and currentResetTime * omega^2
	/// * inductance. The ratio therefore has the form N / (N + plant term).
	/// </summary>
	internal unsafe static int stromreglergeschl(sMotor* pMotor, sUmrichter* pUmrichter, sStrom* pStrom, double* omega, double* dBetrag)
	{
		int motorType = *(int*)((nint)pMotor + 40);
		double resistance;
		double inductance;
		if (motorType == 2 || motorType == 3 || motorType == 5 || motorType == 6)
		{
			resistance = *(double*)((nint)pMotor + 8) / 2.0 + *(double*)pUmrichter;
			inductance = *(double*)((nint)pMotor + 16) / 2.0;
		}
		else
		{
			resistance = *(double*)((nint)pMotor + 8) + *(double*)pUmrichter;
			inductance = *(double*)((nint)pMotor + 16);
		}
		double currentDelay = *(double*)((nint)pUmrichter + 8);
		double currentResetTime = *(double*)((nint)pStrom + 8);
		double currentGain = *(double*)pStrom;
		// num7 to num10 are reused: they first hold the pieces of the x part num11, and later
		// other angles and products. Every sine and cosine here is of the same angle currentDelay
		// * omega, recomputed each time.
		double num7 = currentResetTime * *omega;
		double num8 = currentDelay * *omega;
		double num9 = Math.Sin(num8);
		double num10 = Math.Cos(num8);
		// num11 is the denominator's x part: the numerator's x part num15 plus currentResetTime *
		// omega * resistance.
		double num11 = num7 * resistance - num9 * currentGain + num10 * currentGain * num7;
		double omegaSquared = *omega * *omega;
		num9 = currentDelay * *omega;
		num10 = Math.Cos(num9);
		double num13 = Math.Sin(num9);
		// num7 is now the denominator's y part: the numerator's y part num17 plus currentResetTime
		// * omega^2 * inductance.
		num7 = currentResetTime * omegaSquared * inductance - num10 * currentGain - num13 * currentGain * currentResetTime * *omega;
		num8 = currentDelay * *omega;
		double num14 = Math.Sin(num8);
		num9 = Math.Cos(num8);
		// At omega 0 the numerator is (0, -currentGain) and the denominator equals it, so the
		// magnitude is exactly 1 for any nonzero gain; a gain of 0 gives 0 / 0.
		double num15 = currentGain * (0.0 - num14 + num9 * currentResetTime * *omega);
		num8 = currentDelay * *omega;
		double num16 = Math.Sin(num8);
		num9 = Math.Cos(num8);
		double num17 = currentGain * (0.0 - (num9 + num16 * currentResetTime * *omega));
		double num18 = Math.Sqrt(global::Module1.pow(num17, 2) + global::Module1.pow(num15, 2));
		double num19 = Math.Sqrt(global::Module1.pow(num7, 2) + global::Module1.pow(num11, 2));
		*dBetrag = num18 / num19;
		return 0;
	}

	/// <summary>
	/// Adjusts a new phase so that it lies within pi of the previous one. The step from old to new
	/// is wrapped into [-pi, pi], and *dPhiKor becomes *dPhiAlt plus the wrapped step, so the
	/// correction is a whole multiple of 2*pi up to rounding. Example: old 3.0 and new -3.0 give a
	/// step of -6.0 and a wrapped step of 0.283, so the corrected phase is 3.283, continuing past
	/// pi instead of jumping down.
	/// </summary>
	internal unsafe static int unwrap(double* dPhiNeu, double* dPhiAlt, double* dPhiKor)
	{
		double step = *dPhiNeu - *dPhiAlt;
		// The remainder is floored, so steps of either sign wrap into [-pi, pi). Example: a step
		// of -6.2 gives 3.225 - pi = 0.083.
		double wrappedStep = (step + Math.PI) - 2.0 * Math.PI * Math.Floor((step + Math.PI) / (2.0 * Math.PI)) - Math.PI;
		// A positive step that wraps to exactly -pi keeps the positive sign, so a step of exactly
		// pi stays pi instead of flipping to -pi. A step of exactly -pi stays -pi.
		if (wrappedStep == -Math.PI && step > 0.0)
		{
			wrappedStep = Math.PI;
		}
		*dPhiKor = *dPhiNeu + (wrappedStep - step);
		return 0;
	}
}
