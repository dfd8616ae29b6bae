namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using Zallevia.Drives.Configuration.Contract;
   using Zallevia.Tool.Drives.CommonLibBase;
   using Zallevia.Tool.Drives.Interfaces.DataModel;
   using Zallevia.Tool.Drives.Interfaces.Logic;
   using Zallevia.Tool.Drives.Interfaces.Messenger;
   using Zallevia.Tool.Sdk.Messenger.Interfaces;
   using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
   using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

   /// <summary>
   /// This class contains the logic to compute the additional acceleration limits.
   /// </summary>
   public abstract class GenericAdditionalAccelerationLimitsFormula : LimitFormulaBase
   {
      /// <summary>
      /// Gets the protected read-only blacklist with the parameter addresses which should be excluded from the limits.
      /// </summary>
      /// <returns>collection of parameter addresses that should be excluded from the limits</returns>
      protected abstract IEnumerable<ParameterAddress> GetAdditionalBlacklistAddresses { get; }

      /// <summary>
      /// Gets the physical quantity of the acceleration values.
      /// </summary>
      /// <returns>
      /// The physical quantity of the acceleration values.
      /// </returns>
      public abstract IPhysicalQuantity AccelerationPhysicalQuantity { get; }

      /// <summary>
      /// Gets the physical unit definition for the revolution per minute in [1/s] unit.
      /// </summary>
      /// <returns>
      /// The physical unit definition for the revolution per minute in [1/s].
      /// </returns>
      public abstract PhysicalUnitDefinition RevolutionPerMInSUnitDefinition { get; }

      /// <summary>
      /// Gets the blacklist with the parameter addresses which should be excluded from the limits.
      /// </summary>
      /// <returns>collection of parameter addresses that should be excluded from the limits</returns>
      private List<ParameterAddress> Blacklist
      {
         get
         {
            var result = new List<ParameterAddress>();
            // The list is rebuilt on every read, and a null list of extra addresses gives an empty
            // blacklist.
            if (this.GetAdditionalBlacklistAddresses != null)
            {
               result.AddRange(this.GetAdditionalBlacklistAddresses);
            }

            return result;
         }
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="GenericAdditionalAccelerationLimitsFormula"/> class.
      /// </summary>
      /// <param name="messenger">the messenger object</param>
      /// <param name="logic">the logic object containing the current data model</param>
      /// <param name="formulaIsDisabled">Indicates if the limit formula is disabled</param>
      public GenericAdditionalAccelerationLimitsFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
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
         if (propertyName != "ObjectValue" && propertyName != string.Empty)
         {
            return;
         }

         if (this.ElectricDriveComponents?.AxisConfigurationContainer?.Axis == null)
         {
            return;
         }

         // Only acceleration parameters of data storage 1 without a reinit group are limited.
         // Blacklist is rebuilt on each evaluation of the filter, once for every parameter.
         var toolParameters = this.Logic.GetDataList(true)?.Where(x =>
                     !this.Blacklist.Contains(x.ParameterIdentifier?.ParameterAddress)
                     && x.DataStorageId == 1
                     && Equals(x.PhysicalQuantity, this.AccelerationPhysicalQuantity)
                     && x.ReinitGroup == null
                     ).ToList();

         if (toolParameters is null || !toolParameters.Any())
         {
            return;
         }

         UserUnitConverter userUnitConverter = this.Logic.CreateUserUnitConverter();
         if (userUnitConverter is null)
         {
            return;
         }

         // These accesses rely on the null check of the axis above; the gear containers are
         // dereferenced without '?.', so a missing container throws.
         IAxis axis = this.ElectricDriveComponents?.AxisConfigurationContainer.Axis;
         if (axis is null)
         {
            return;
         }

         IGear gear1 = this.ElectricDriveComponents?.Gear1ConfigurationContainer.Gear;
         IGear gear2 = this.ElectricDriveComponents?.Gear2ConfigurationContainer.Gear;
         IGear gear3 = this.ElectricDriveComponents?.Gear3ConfigurationContainer.Gear;
         // Limits need at least one gear. With no gear at all, the parameters keep whatever limits
         // they already had.
         if (gear1 is null && gear2 is null && gear3 is null)
         {
            return;
         }

         double aController = this.ComputeAController(axis, userUnitConverter);

         double aMaxAxis = this.ComputeAMaxAxis(axis, userUnitConverter);

         double aMaxGtr = this.ComputeAMaxGtr(gear1, gear2, gear3, userUnitConverter);

         // The tightest of the controller, axis and gearbox limits wins. Each one is positive
         // infinity when it cannot be determined, so all limits are removed only when none of them
         // is known.
         double aMax = Math.Min(Math.Min(aMaxAxis, aMaxGtr), aController);

         DisableStateToken token = new DisableStateToken();
         // Issue reporting stays off while the limits change, and the same token turns it back on.
         // An exception in the loop would leave reporting disabled.
         this.Logic?.DataIssueManager?.DisableIssueReporting(token);
         if (double.IsPositiveInfinity(aMax))
         {
            RemoveLimits(toolParameters);
         }
         else
         {
            foreach (IToolParameter toolParameter in toolParameters)
            {
               toolParameter.SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(this.RevolutionPerMInSUnitDefinition);
               // The symmetric limit -aMax is used only where the override below allows it, that
               // is for parameters whose default is negative.
               if (this.CanSetAdditionalMinimumTo(toolParameter, this.Minus(aMax)))
               {
                  toolParameter.SetAdditionalMinimumAs(this.Minus(aMax));
               }
               else
               {
                  // If the minimum cannot be set, the maximum is tried only in this branch. When
                  // the minimum is set, the existing maximum is left untouched.
                  toolParameter.RemoveAdditionalMinimum();

                  if (this.CanSetAdditionalMaximumTo(toolParameter, aMax))
                  {
                     toolParameter.SetAdditionalMaximumAs(aMax);
                  }
                  else
                  {
                     toolParameter.RemoveAdditionalMaximum();
                  }
               }
            }
         }
          
         this.Logic?.DataIssueManager?.EnableIssueReporting(token);
      }

      /// <summary>
      /// Test if this tool parameter will be manipulated.
      /// </summary>
      /// <param name="toolParameter">tool parameter witch should be valid.</param>
      /// <param name="objectValue">validation value</param>
      /// <returns>Returns the validation.</returns>
      protected override bool CanSetAdditionalMinimumAdditonalCondition(IToolParameter toolParameter, object objectValue)
      {
         if (toolParameter != null && toolParameter.ObjectDefault != null)
         {
            var convertedDefault = Calculator.ConvertTo<double>(toolParameter.ObjectDefault);
            // The Value flag reports whether the conversion succeeded, and Key holds the converted
            // number. An unconvertible or null default gives false.
            if (convertedDefault.Value)
            {
               return convertedDefault.Key < 0;
            }
         }

         return false;
      }

      private static void RemoveLimits(IEnumerable<IToolParameter> list)
      {
         foreach (var parameter in list)
         {
            parameter?.RemoveAdditionalMinimum();
            parameter?.RemoveAdditionalMaximum();
         }
      }

      private double ComputeAController(IAxis axis, UserUnitConverter userUnitConverter)
      {
         // These fixed values are the controller maxima: 100 in m/s² for linear axes and 10^6 in
         // 1/min/s otherwise, both converted to rad/s².
         float speedControllerGain = 100f;
         float aCFactor = 1000000f;
         float result = 0.0f;

         if (axis != null && axis.Linear)
         {
            if (userUnitConverter.ConvertUnitA(UserUnit.u_m_per_s2, UserUnit.u_rad_per_s2, speedControllerGain, ref result))
            {
               return result;
            }
         }
         else
         {
            if (userUnitConverter.ConvertUnitA(
                                                              UserUnit.u_per_min_per_s,
                                                              UserUnit.u_rad_per_s2,
                                                              aCFactor,
                                                              ref result))
            {
               return result;
            }
         }

         // A failed conversion makes this limit infinite, so it never constrains the minimum.
         return double.PositiveInfinity;
      }

      /// <summary>
      /// Computes the range of the acceleration limitpart.
      /// </summary>
      /// <param name="axis">The axis parameter.</param>
      /// <param name="userUnitConverter">A reference to the user unit converter.</param>
      /// <returns>The value of the maximum acceleration for the axis</returns>
      protected double ComputeAMaxAxis(IAxis axis, UserUnitConverter userUnitConverter)
      {
         float result = 0.0f;

         if (axis?.MaximumAcceleration == null)
         {
            return double.PositiveInfinity;
         }

         if (userUnitConverter == null)
         {
            return double.PositiveInfinity;
         }

         // Linear axes give their maximum acceleration in m/s² and rotary axes in 1/min/s; both
         // are converted to rad/s² so they can be compared with the other limits.
         if (axis != null && axis.Linear)
         {
            if (userUnitConverter.ConvertUnitA(
                    UserUnit.u_m_per_s2,
                    UserUnit.u_rad_per_s2,
                    (float)axis.MaximumAcceleration.Value,
                    ref result))
            {
               return result;
            }
         }
         else
         {
            if (userUnitConverter.ConvertUnitA(
                    UserUnit.u_per_min_per_s,
                    UserUnit.u_rad_per_s2,
                    (float)axis.MaximumAcceleration.Value,
                    ref result))
            {
               return result;
            }
         }

         return double.PositiveInfinity;
      }

      /// <summary>
      /// Computes the range of the acceleration limitpart.
      /// </summary>
      /// <param name="gear1">The gear 1.</param>
      /// <param name="gear2">The gear 2.</param>
      /// <param name="gear3">The gear 3.</param>
      /// <param name="userUnitConverter">A reference to the user unit converter.</param>
      /// <returns>
      /// The value for the maximum acceleration for the gearbox.
      /// </returns>
      protected double ComputeAMaxGtr(IGear gear1, IGear gear2, IGear gear3, UserUnitConverter userUnitConverter)
      {
         List<double> alphaMaxList = new List<double>()
         {
            this.GetAlphaMax(gear1, userUnitConverter),
            this.GetAlphaMax(gear2, userUnitConverter),
            this.GetAlphaMax(gear3, userUnitConverter)
         };

         // Absent gears, or gears without AlphaMax, give positive infinity, so only the gears that
         // are set take part in the minimum.
         return alphaMaxList.Min();
      }
      
      /// <summary>
      /// Gets the alphamax value of the gear.
      /// </summary>
      /// <param name="gear">The gear.</param>
      /// <param name="userUnitConverter">A reference to the user unit converter.</param>
      /// <returns>The alpha max value</returns>
      protected double GetAlphaMax(IGear gear, IUserUnitConverter userUnitConverter)
      {
         float result = 0.0f;

         if (gear?.AlphaMax == null)
         {
            return double.PositiveInfinity;
         }

         if (userUnitConverter == null)
         {
            return double.PositiveInfinity;
         }

          
         // The gear limit is always taken as 1/min/s, whatever the kind of axis.
         if (userUnitConverter.ConvertUnitA(
                                                           UserUnit.u_per_min_per_s, 
                                                           UserUnit.u_rad_per_s2, 
                                                           (float)gear.AlphaMax.Value, 
                                                           ref result))
         {
            return result;
         }
          
         return double.PositiveInfinity;
      }

      /// <summary>
      /// Performs registration with the messenger.
      /// </summary>
      protected override void RegisterMessenger()
      {
         base.RegisterMessenger();
         Messenger?.Register(
            MessageTypeDefines.DriveConfigurationChanged,
            this.DriveConfigurationChangedMethod);
      }

      /// <summary>
      /// Performs de-registration with the messenger.
      /// </summary>
      protected override void DeregisterMessenger()
      {
         Messenger?.Deregister(
            MessageTypeDefines.DriveConfigurationChanged,
            this.DriveConfigurationChangedMethod);
         base.DeregisterMessenger();
      }

      private void DriveConfigurationChangedMethod(MessageArgs obj)
      {
         this.TriggerCalculation();
      }
   }
}
