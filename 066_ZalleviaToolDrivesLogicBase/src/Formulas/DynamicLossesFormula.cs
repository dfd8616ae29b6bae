namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
   using System;
   using System.Collections.Generic;
   using Zallevia.Drives.Configuration.Contract;
   using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
   using Zallevia.Tool.Drives.Interfaces.DataModel;
   using Zallevia.Tool.Drives.Interfaces.Logic;
   using Zallevia.Tool.Drives.Interfaces.Messenger;
   using Zallevia.Tool.Sdk.Messenger.Interfaces;
   using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

   /// <summary>
   /// This class contains the logic to compute the dynamic losses limits for the load.
   /// </summary>
   public abstract class DynamicLossesFormula : LimitFormulaBase
   {
      /// <summary>Gets the address for the parameter dynamic losses.</summary>
      /// <returns>the address for the parameter dynamic losses</returns>
      protected abstract ParameterAddress DynamicLossesParameterAddress { get; }

      /// <summary>Gets the address for the parameter gear inertia.</summary>
      /// <returns>the address for the parameter gear inertia</returns>
      protected abstract ParameterAddress GearInertiaParameterAddress { get; }

      /// <summary>Gets the address for the internal parameter axis feed constant.</summary>
      /// <returns>the address for the internal parameter axis feed constant</returns>
      protected abstract InternalParameterAddress AxisFeedConstantEncoder1ValueParameterAddress { get; }

      /// <summary>
      ///     Initializes a new instance of the <see cref="DynamicLossesFormula"/> class.
      /// </summary>
      /// <param name="messenger">the messenger interface</param>
      /// <param name="logic">the logic object containing the current data model</param>
      /// <param name="formulaIsDisabled">Indicates if the limit formula is disabled</param>
      protected DynamicLossesFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
         : base(messenger, logic, formulaIsDisabled)
      {
      }

      /// <summary>
      ///     Implements the functional logic of the function
      /// </summary>
      /// <param name="toolParametersInputs">Input parameter of the formula.</param>
      /// <param name="internalParametersInputs">The input internal parameters.</param>
      /// <param name="toolParametersTargets">The following interface makes it possible to provide the result of the formula.</param>
      /// <param name="internalParametersTargets">The provided result for internal parameters.</param>
      /// <param name="addressString">The address string of the ReferenceParameter or InternalParameter which has changed.</param>
      /// <param name="propertyName">The name of the property which has changed.</param>
      protected override void Calculate(
         IEnumerable<IToolParameter> toolParametersInputs,
         IEnumerable<IToolValue> internalParametersInputs,
         IEnumerable<IToolParameter> toolParametersTargets,
         IEnumerable<IToolValue> internalParametersTargets,
         string addressString,
         string propertyName)
      {
         // Only a change of the value itself, or a call with an empty property name, leads to a
         // recalculation; every other property change is ignored.
         if (propertyName != "ObjectValue" && propertyName != string.Empty)
         {
            return;
         }

         IToolParameter targetToolParameterDynamicLossesParameterAddress =
            GetTargetToolParameter(DynamicLossesParameterAddress);
            
         IToolParameter targetToolParameterGearInertiaParameterAddress =
            GetTargetToolParameter(GearInertiaParameterAddress);

         IGear gear1 = ElectricDriveComponents?.Gear1ConfigurationContainer?.Gear;
         IGear gear2 = ElectricDriveComponents?.Gear2ConfigurationContainer?.Gear;
         IGear gear3 = ElectricDriveComponents?.Gear3ConfigurationContainer?.Gear;
         // The gear inertia is written as soon as any one of the three gears is neither absent nor
         // integrated; only when all three are, does the target go back to its default.
         if (!IsGearNoneOrIntegrated(gear1) || !IsGearNoneOrIntegrated(gear2) || !IsGearNoneOrIntegrated(gear3))
         {
            double motorInertia = GetMomentOfInertiaMotor(gear1, gear2, gear3);
            // An infinite sum is never written, and the target keeps its previous value in that
            // case.
            if (!double.IsPositiveInfinity(motorInertia) && targetToolParameterGearInertiaParameterAddress != null)
            {
               targetToolParameterGearInertiaParameterAddress.SetAs(motorInertia);
            }
         }
         else if (targetToolParameterGearInertiaParameterAddress != null)
         {
            targetToolParameterGearInertiaParameterAddress.ResetValueToDefault();
         }

         IAxis axis = ElectricDriveComponents?.AxisConfigurationContainer?.Axis;
         if (axis != null)
         {
            if (!IsGearNoneOrIntegrated(gear1) || !IsGearNoneOrIntegrated(gear2) || !IsGearNoneOrIntegrated(gear3))
            {
               double r = GetWorkingStroke(GetInputToolParameter(AxisWorkingStrokeParameterAddress));
               
               double i = GetMaximumTorqueAxis(GetInputToolParameter(AxisMaximumTorqueParameterAddress));
               // An infinite working stroke or maximum axis torque ends the calculation at once,
               // so the dynamic losses target keeps its previous value and is not reset.
               if (double.IsPositiveInfinity(r) || double.IsPositiveInfinity(i))
               {
                  return;
               }

               // Only the second element of the tuple from ComputeTorqueAxis is used; it is passed
               // on as the maximum axis torque for the friction term.
               double j = ComputeTorqueAxis(axis, r, i).Item2;

               var gearRMS = GetInputToolParameter(this.GearRatioMotorSideParameterAddress)
                  ?.GetAs<uint>();
               // A missing motor-side ratio also returns early without a reset. Zero is allowed
               // here, unlike the driving-shaft ratio.
               if (!gearRMS.HasValue)
               {
                  return;
               }

               var gearRDS = GetInputToolParameter(this.GearRatioDrivingShaftParameterAddress)
                  ?.GetAs<uint>();
               // Zero is rejected for the driving-shaft ratio, which points to it being used as a
               // divisor in GetIgtr.
               if (!gearRDS.HasValue || gearRDS.Value == 0)
               {
                  return;
               }

               double igtr = this.GetIgtr(gearRMS.Value, gearRDS.Value);

               var x0 = GetInputToolValue(AxisFeedConstantEncoder1ValueParameterAddress)?.GetAs<double>();

               if (!x0.HasValue)
               {
                  return;
               }

               // All four friction terms are summed and divided by 0.9 in ComputeMReibGtr. Terms
               // that cannot be computed count as zero and do not block the result.
               double reibgtr = this.ComputeMReibGtr(
                  GetMR0(gear1, gear2, gear3),
                  GetMHG(gear1, gear2, gear3),
                  GetMM(gear1, gear2, gear3, j, igtr),
                  GetMDMDN(gear1, gear2, gear3, axis, x0.Value, igtr));

               if (!double.IsPositiveInfinity(reibgtr))
               {
                  targetToolParameterDynamicLossesParameterAddress?.SetAs(reibgtr);
               }
               else
               {
                  targetToolParameterDynamicLossesParameterAddress?.ResetValueToDefault();
               }

               // This return skips the reset below. That reset runs only when there is no axis or
               // when every gear is absent or integrated.
               return;
            }
         }

         targetToolParameterDynamicLossesParameterAddress?.ResetValueToDefault();
      }

      /// <summary>
      /// Computes the range of the dynamic losses on the load.
      /// </summary>
      /// <param name="M_R0">The computed value for the static friction.</param>
      /// <param name="M_HG">The computed value for the transition to dynamic friction.</param>
      /// <param name="M_M">The computed value for the friction.</param>
      /// <param name="M_DM_DN">The computed range for the speed dependent friction torque.</param>
      /// <returns>The computed range of the dynamic losses on the load.</returns>
      protected double ComputeMReibGtr(double M_R0, double M_HG, double M_M, double M_DM_DN)
      {
         // The sum is divided by 0.9, which raises it by about 11 percent; for example, 1.8 + 0.3
         // + 0.4 + 0.2 = 2.7 gives 3.0.
         return (M_R0 + M_HG + M_M + M_DM_DN) / 0.9;
      }
       
      /// <summary>
      /// Gets the range value for the speed dependent friction torque.
      /// </summary>
      /// <param name="gear1">The first gear.</param>
      /// <param name="gear2">The second gear.</param>
      /// <param name="gear3">The third gear.</param>
      /// <param name="axis">The axis parameter.</param>
      /// <param name="feedConstant">The axis feed constant for the encoder 1.</param>
      /// <param name="gearTrain">The computed gear transmission ratio</param>
      /// <returns>The range value for the speed dependent friction torque.</returns>
      protected double GetMDMDN(IGear gear1, IGear gear2, IGear gear3, IAxis axis, double feedConstant, double gearTrain)
      {
         // An absent gear adds nothing to the sum, so any mix of the three gears may be null.
         double gear1Speed = gear1?.SpeedDependentFrictionTorque ?? 0;

         double gear2Speed = gear2?.SpeedDependentFrictionTorque ?? 0;

         double gear3Speed = gear3?.SpeedDependentFrictionTorque ?? 0;

         double? speedMaxAxis = axis?.MaximumVelocity;

         if (!speedMaxAxis.HasValue)
         {
            return 0.0;
         }

         // A feed constant or gear ratio of zero, or within double.Epsilon of zero, makes this
         // term zero instead of dividing by it or returning a zero product.
         if (Math.Abs(feedConstant) < double.Epsilon)
         {
            return 0.0;
         }

         if (Math.Abs(gearTrain) < double.Epsilon)
         {
            return 0.0;
         }

         // The factor 60 converts the per-second axis velocity to a per-minute speed. For example,
         // speed-dependent torques summing to 0.01 with velocity 0.5, feed constant 0.01 and ratio
         // 2 give 0.01·0.5/0.01·60·2 = 60.
         return ((gear1Speed + gear2Speed + gear3Speed) * speedMaxAxis.Value / feedConstant) * 60 * gearTrain;
      }
      
      /// <summary>
      /// Gets the range value for the friction.
      /// </summary>
      /// <param name="gear1">The first gear.</param>
      /// <param name="gear2">The second gear.</param>
      /// <param name="gear3">The third gear.</param>
      /// <param name="mMaxAxis">The computed value for the maximumm torque axis.</param>
      /// <param name="gearTrain">The computed gear train gear transmission ratio. </param>
      /// <returns>The computed value range for the friction.</returns>
      protected double GetMM(IGear gear1, IGear gear2, IGear gear3, double mMaxAxis, double gearTrain)
      {
         double gear1Friction = gear1?.TorqueFriction ?? 0;

         double gear2Friction = gear2?.TorqueFriction ?? 0;

         double gear3Friction = gear3?.TorqueFriction ?? 0;

         // A NaN maximum torque or a zero ratio gives zero friction instead of NaN or infinity.
         // For example, a friction sum of 0.02 with torque 100 and ratio 4 gives 0.5.
         if (Math.Abs(gearTrain) < double.Epsilon || double.IsNaN(mMaxAxis))
         {
            return 0.0;
         }

         return ((gear1Friction + gear2Friction + gear3Friction) * mMaxAxis) / gearTrain;
      }

      /// <summary>
      /// Gets the range value for the transition to dynamic friction.
      /// </summary>
      /// <param name="gear1">The first gear.</param>
      /// <param name="gear2">The second gear.</param>
      /// <param name="gear3">The third gear.</param>
      /// <returns>The range value for the transition to dynamic friction.</returns>
      protected double GetMHG(IGear gear1, IGear gear2, IGear gear3)
      {
         double valueMotorSideGear = gear1?.TransitionToDynamicFriction ?? 0;

         double valueDrivingShaftSideGear = gear2?.TransitionToDynamicFriction ?? 0;

         double valueLoadSideGear = gear3?.TransitionToDynamicFriction ?? 0;

         return valueMotorSideGear + valueDrivingShaftSideGear + valueLoadSideGear;
      }

      /// <summary>
      /// Gets the minimal range value for the dynamic losses on the load.
      /// </summary>
      /// <param name="gear1">The first gear.</param>
      /// <param name="gear2">The second gear.</param>
      /// <param name="gear3">The third gear.</param>
      /// <returns>The minimal range value for the dynamic losses on the load.</returns>
      protected double GetMR0(IGear gear1, IGear gear2, IGear gear3)
      {
         double valueMotorSideGear = gear1?.StaticFriction ?? 0;

         double valueDrivingShaftSideGear = gear2?.StaticFriction ?? 0;

         double valueLoadSideGear = gear3?.StaticFriction ?? 0;

         return valueMotorSideGear + valueDrivingShaftSideGear + valueLoadSideGear;
      }

      /// <summary>
      /// Gets the moment of inertia motor.
      /// </summary>
      /// <param name="gear1">The first gear.</param>
      /// <param name="gear2">The second gear.</param>
      /// <param name="gear3">The third gear.</param>
      /// <returns>The moment of inertia.</returns>
      protected double GetMomentOfInertiaMotor(IGear gear1, IGear gear2, IGear gear3)
      {
         double motorInertiaGtr1 = gear1?.MomentOfInertiaMotor ?? 0;

         double motorInertiaGtr2 = gear2?.MomentOfInertiaMotor ?? 0;

         double motorInertiaGtr3 = gear3?.MomentOfInertiaMotor ?? 0;

         double d = motorInertiaGtr1 + motorInertiaGtr2 + motorInertiaGtr3;
         // The three gear inertias are summed and scaled down by 10^6, so a sum of 250 gives
         // 0.00025.
         return d / 1e6;
      }

      /// <inheritdoc />
      protected override void RegisterMessenger()
      {
         base.RegisterMessenger();
         // Any change of the drive configuration recalculates, because gears and axis are read
         // from ElectricDriveComponents and not from the formula inputs.
         Messenger?.Register(MessageTypeDefines.DriveConfigurationChanged, this.DriveConfigurationChangedMethod);
      }

      /// <inheritdoc />
      protected override void DeregisterMessenger()
      {
         // Deregistration runs in the reverse order of registration: this handler first, then the
         // base.
         Messenger?.Deregister(MessageTypeDefines.DriveConfigurationChanged, this.DriveConfigurationChangedMethod);
         base.DeregisterMessenger();
      }

      private void DriveConfigurationChangedMethod(MessageArgs obj)
      {
         this.TriggerCalculation();
      }
   }
}
