/*
 * Converts parameter values in place when the system of measurements changes from an old index to
 * a new one. TransformValues first derives one ratio each for position, velocity, acceleration,
 * feed and jerk, and reads each quantity's edit precision from the unit table. It stores these in
 * private properties. RecalculateValues then walks the variable tree recursively, scales each
 * matching variable by the stored ratio and rounds it to that precision. The factor and precision
 * properties only hold meaningful values after TransformValues has set them, so RecalculateValues
 * relies on being called from there.
 */
using System;
using System.Globalization;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.SystemOfMeasurements
{
  public class SystemOfMeasurementsTransformer
  {
    public SystemOfMeasurementsTransformer(IEditorServiceProvider serviceProvider)
    {
      ServiceProvider = serviceProvider;
    }

    private IEditorServiceProvider ServiceProvider
    {
      get;
      set;
    }

    /// <summary>
    /// Fetched anew from the service provider on each access rather than cached.
    /// </summary>
    private ICMMOBaseVarsT Params
    {
      get { return ParamsAccessor.GetParams(ServiceProvider); }
    }

    private double PositionFactor { get; set; }

    private double VelocityFactor { get; set; }

    private double AccelerationFactor { get; set; }

    private double FeedFactor { get; set; }

    private double JerkFactor { get; set; }

    private int PositionPrecision { get; set; }

    private int VelocityPrecision { get; set; }

    private int AccelerationPrecision { get; set; }

    private int FeedPrecision { get; set; }

    private int JerkPrecision { get; set; }

    /// <summary>
    /// All ratios are computed before any variable changes. An unsupported index therefore throws
    /// NotSupportedException from GetUnitFactor and leaves every value untouched.
    /// </summary>
    public void TransformValues(int systemOfMeasurementsIndex, int systemOfMeasurementsOldIndex)
    {
      PositionFactor = CalculateFactor(new PositionFactors(), systemOfMeasurementsIndex, systemOfMeasurementsOldIndex);
      VelocityFactor = CalculateFactor(new VelocityFactors(), systemOfMeasurementsIndex, systemOfMeasurementsOldIndex);
      AccelerationFactor = CalculateFactor(new AccelerationFactors(), systemOfMeasurementsIndex, systemOfMeasurementsOldIndex);
      FeedFactor = CalculateFactor(new FeedFactors(), systemOfMeasurementsIndex, systemOfMeasurementsOldIndex);
      JerkFactor = CalculateFactor(new JerkFactors(), systemOfMeasurementsIndex, systemOfMeasurementsOldIndex);

      PositionPrecision = ServiceProvider.UnitTable["Position"].EditPrecision;
      VelocityPrecision = ServiceProvider.UnitTable["Velocity"].EditPrecision;
      AccelerationPrecision = ServiceProvider.UnitTable["Acceleration"].EditPrecision;
      FeedPrecision = ServiceProvider.UnitTable["FeedConstant"].EditPrecision;
      JerkPrecision = ServiceProvider.UnitTable["Jerk"].EditPrecision;

      foreach (Variable var in Params.GetVariables())
      {
        RecalculateValues(var);
      }
    }

    /// <summary>
    /// Maps index 0 to metric, 1 to inch, 2 to revolutions and 3 to degree. Any other index,
    /// including a negative one, throws NotSupportedException.
    /// </summary>
    public static double GetUnitFactor(ISystemOfMeasurementsFactors factors, int index)
    {
      switch (index)
      {
        case 0:
          return factors.MetricFactor;

        case 1:
          return factors.InchFactor;

        case 2:
          return factors.RevolutionsFactor;

        case 3:
          return factors.DegreeFactor;

        default:
          throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, "Unsupported system of measurements index {0}", index));
      }
    }

    /// <summary>
    /// Returns the old factor divided by the new one, which is the multiplier applied to stored
    /// values. For positions, going from inch (1) to metric (0) gives 0.0254/0.001 = 25.4, so 2
    /// becomes 50.8. Going from metric to revolutions gives 0.001/1 = 0.001, so 5000 becomes 5.
    /// Equal indices give exactly 1.
    /// </summary>
    private static double CalculateFactor(ISystemOfMeasurementsFactors factors, int index, int oldIndex)
    {
      var factorOld = GetUnitFactor(factors, oldIndex);
      var factorIndex = GetUnitFactor(factors, index);

      return factorOld/factorIndex;
    }

    /// <summary>
    /// Complex variables are descended into child by child. A child that is a record of the
    /// absolute or relative positioning type has its TargetX scaled as a position, and every child
    /// is then recursed into as well. A simple variable is scaled only by the first type test it
    /// passes.
    /// </summary>
    private void RecalculateValues(Variable variable)
    {
      if (variable as ComplexVar != null)
      {
        foreach (Variable var in variable as ComplexVar)
        {
          if (typeof(CMMOBaseVarsT.RecordT).IsAssignableFrom(var.GetType()))
          {
            var recordT = var as CMMOBaseVarsT.IRecordT;
            if (recordT.Type.Value == CMMOBaseVarsT.RecordTypesEnum.PosAbsolute ||
                recordT.Type.Value == CMMOBaseVarsT.RecordTypesEnum.PosRelativeA ||
                recordT.Type.Value == CMMOBaseVarsT.RecordTypesEnum.PosRelativeN)
            {
              // A ratio of exactly 1 skips the write, so values are neither rewritten nor
              // re-rounded when the position units stay the same.
              if (PositionFactor != 1)
              {
                recordT.TargetX.Value = Math.Round(recordT.TargetX.Value*PositionFactor, PositionPrecision);
              }
            }
          }

          RecalculateValues(var);
        }
      }

      if (variable is SimpleVar)
      {
        // Position and working stroke variables share the position ratio and the position
        // precision.
        if (typeof(CMMOBaseVarsT.TypePositionT).IsAssignableFrom(variable.GetType()) ||
            typeof(CMMOBaseVarsT.TypeWorkingStrokeT).IsAssignableFrom(variable.GetType()))
        {
          if (PositionFactor != 1)
          {
            variable.Value = Math.Round(variable.Value.DoubleValue*PositionFactor, PositionPrecision);
          }
        }
        else if (typeof(CMMOBaseVarsT.TypeVelocityT).IsAssignableFrom(variable.GetType()))
        {
          if (VelocityFactor != 1)
          {
            variable.Value = Math.Round(variable.Value.DoubleValue*VelocityFactor, VelocityPrecision);
          }
        }
        else if (typeof(CMMOBaseVarsT.TypeAccelerationT).IsAssignableFrom(variable.GetType()))
        {
          if (AccelerationFactor != 1)
          {
            variable.Value = Math.Round(variable.Value.DoubleValue*AccelerationFactor, AccelerationPrecision);
          }
        }
        else if (typeof(CMMOBaseVarsT.TypeFeedConstantT).IsAssignableFrom(variable.GetType()))
        {
          if (FeedFactor != 1)
          {
            variable.Value = Math.Round(variable.Value.DoubleValue*FeedFactor, FeedPrecision);
          }
        }
        else if (typeof(CMMOBaseVarsT.TypeJerkT).IsAssignableFrom(variable.GetType()))
        {
          if (JerkFactor != 1)
          {
            variable.Value = Math.Round(variable.Value.DoubleValue*JerkFactor, JerkPrecision);
          }
        }
      }
    }
  }
}
