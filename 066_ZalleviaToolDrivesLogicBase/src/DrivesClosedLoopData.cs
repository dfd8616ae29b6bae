/*
 * Turns a closed-loop tuning result into drive controller parameters. The constructor reads the
 * gains and times once, scales them and stores them in read-only properties. SimulationResult is
 * the only property that can still be set after construction.
 */
using Zallevia.ClosedLoopSimulation.Contracts;
using Zallevia.Tool.Drives.Interfaces.Configuration;
using Zallevia.Tool.Drives.Interfaces.Logic;

namespace Zallevia.Tool.Drives.LogicBase
{
  public class DrivesClosedLoopData : IDrivesClosedLoopData
  {
    #region Constructor
    public DrivesClosedLoopData( IClosedLoopData closedLoopData )
    {
      // With null input every property keeps its default (zero, or null for the arrays), and Valid
      // is set to false.
      if( closedLoopData != null )
      {
        CurrentKPD = (float)closedLoopData.CurrentControlGain;
        CurrentKPQ = (float)closedLoopData.CurrentControlGain;
        // Control times arrive in milliseconds and are converted to seconds here.
        CurrentTime = (float)( closedLoopData.CurrentControlTime / 1000.0 );
        // Integral gain is the proportional gain divided by the time in seconds. For example, gain
        // 2 and 10 ms give 1 / (0.01 / 2) = 200.
        CurrentKID = (float)( 1.0 / ( CurrentTime / CurrentKPD ) );
        CurrentKIQ = (float)( 1.0 / ( CurrentTime / CurrentKPQ ) );

        VelocityKP = (float)closedLoopData.SpeedControlGain;
        // Uses the same integral form as the current loop, computed in double before the float
        // cast.
        VelocityKI = (float)( 1.0 / ( closedLoopData.SpeedControlTime / 1000.0 / VelocityKP ) );
        VelocityActualFilterTime = (float)closedLoopData.SpeedControlFilter / 1000.0f;

        PositionGain = (float)closedLoopData.PositionControlGain;
        // The cast to long drops any fractional part of the dead range.
        DeadTime = (long)closedLoopData.PositionControlDeadRange;

        // The arrays are assigned by reference, so later changes to the source arrays also show
        // here.
        OmegaFreq = closedLoopData.OmegaFreq;
        BetragFreq = closedLoopData.BetragFreq;
        BetragNomFreq = closedLoopData.BetragNomFreq;
        PhaseFreq = closedLoopData.PhaseFreq;
        TotalSystemInertia = closedLoopData.TotalSystemInertia;
        Valid = closedLoopData.Valid;
        InertiaRatio = closedLoopData.InertiaRatio;
      }
      else
      {
        Valid = false;
      }
    }
    #endregion Constructor

    #region Properties

    public float CurrentKPD
    {
      get;
    }

    public float CurrentKPQ
    {
      get;
    }

    public float CurrentKID
    {
      get;
    }

    public float CurrentKIQ
    {
      get;
    }

    public float CurrentTime
    {
      get;
    }

    public float VelocityKP
    {
      get;
    }

    public float VelocityKI
    {
      get;
    }

    public float VelocityActualFilterTime
    {
      get;
    }

    public float PositionGain
    {
      get;
    }

    public long DeadTime
    {
      get;
    }


    public double[] BetragFreq
    {
      get;
    }

    public double[] BetragNomFreq
    {
      get;
    }

    public double[] OmegaFreq
    {
      get;
    }

    public double[] PhaseFreq
    {
      get;
    }

    public bool Valid
    {
      get;
    }

    public double TotalSystemInertia
    {
      get;
    }

    public double InertiaRatio
    {
      get;
    }

    #endregion Properties


    /// <summary>
    /// The constructor does not set this, so it stays null until assigned.
    /// </summary>
    public SimulationResult SimulationResult
    {
        get;
        set;
    }

  }
}
