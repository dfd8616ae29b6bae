using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.CommonLibBase;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
  /// <summary>
  /// Generic additional position limits logic. <br/>
  /// Additional logic to check the limits and write errors if the limit is not in the range of the hardware limit. <br/>
  /// </summary>
  public abstract class GenericAdditionalPositionLimitsFormula : LimitFormulaBase
  {
    /// <summary>
    /// To override to add additional addresses to the blacklist of the formula. <br/>
    /// The parameter should only have addresses here which have no arrays enclosing them. <br/>
    /// </summary>
    protected abstract IEnumerable<ParameterAddress> GetAdditionalBlacklistAddresses { get; }

    /// <summary>
    /// To override to add additional addresses to the blacklist of the formula. <br/>
    /// The parameter should only have addresses here which are given through an array enclosing them. <br/>
    /// An element is not checked for the index when it is in this array. <br/>
    /// </summary>
    protected abstract IEnumerable<ParameterAddress> GetAdditionalBlacklistArrayAddresses { get; }

    /// <summary>
    /// To override with the address of the parameter addresses which says when software limits are enabled. <br/>
    /// </summary>
    protected abstract ParameterAddress SoftwareLimitsEnabledParameterAddress { get; }

    /// <summary>
    /// To override with the address of the parameter of the negative limit which shall not be passed by the additional hardware contained limit. <br/>
    /// </summary>
    protected abstract ParameterAddress NegativeSoftwareLimitParameterAddress { get; }

    /// <summary>
    /// To override with the address of the parameter of the positive limit which shall not be passed by the additional hardware contained limit. <br/>
    /// </summary>
    protected abstract ParameterAddress PositiveSoftwareLimitParameterAddress { get; }

    /// <summary>
    /// To override with the address of the parameter of the axis zero point. <br/>
    /// </summary>
    protected abstract ParameterAddress AxisZeroPointParameterAddress { get; }

    /// <summary>
    /// Gets the physical quantity of the position. <br/>
    /// </summary>
    public abstract IPhysicalQuantity PositionPhysicalQuantity { get; }


    /// <summary>
    /// Built again on each access, so overrides that return changing addresses are always seen.
    /// GetAdditionalBlacklistAddresses may return null and then adds nothing.
    /// </summary>
    private List<ParameterAddress> Blacklist
    {
      get
      {
        var blacklist = new List<ParameterAddress>()
        {
          NegativeSoftwareLimitParameterAddress,
          PositiveSoftwareLimitParameterAddress,
          AxisZeroPointParameterAddress,
        };

        if (GetAdditionalBlacklistAddresses != null)
        {
          blacklist.AddRange(GetAdditionalBlacklistAddresses);
        }

        return blacklist;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GenericAdditionalPositionLimitsFormula"/> class. <br/>
    /// </summary>
    /// <param name="messenger">Messenger.</param>
    /// <param name="logic">Logic.</param>
    /// <param name="formulaIsDisabled">An indicator to determine whether the condition is disabled or not.</param>
    public GenericAdditionalPositionLimitsFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
    : base(messenger, logic, formulaIsDisabled)
    {
    }


    /// <inheritdoc/>
    protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs, IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString, string propertyName)
    {
      // Both limits must be inputs of this formula, because their values feed every bound set
      // below.
      if (GetInputToolParameter(NegativeSoftwareLimitParameterAddress) == null || GetInputToolParameter(PositiveSoftwareLimitParameterAddress) == null)
      {
        return;
      }

      // Only a change of the value itself, or an unnamed change, triggers a recalculation; other
      // property changes are ignored.
      if(propertyName != "ObjectValue" && propertyName != string.Empty)
      {
        // Only one property will be used.
        return;
      }

      IToolParameter softwareLimitsEnabledParameter = GetInputToolParameter(SoftwareLimitsEnabledParameterAddress);

      // Candidates are only long-valued position parameters in storage 1 without a reinit group.
      // The limit and zero-point parameters are skipped, so a limit never bounds itself.
      List<IToolParameter> possiblePositionParameters = Logic.GetDataList(true)?.Where(x => !Blacklist.Contains(x.ParameterIdentifier?.ParameterAddress)
        && x.DataStorageId == 1u
        && Equals(x.PhysicalQuantity, PositionPhysicalQuantity)
        && x.ValueType == typeof(long)
        && x.ReinitGroup == null)
        .ToList();
      // Array-enclosed addresses are matched on axis, id and indexer only, so every element of a
      // listed array is excluded whatever its index.
      possiblePositionParameters = possiblePositionParameters?.Where(x => 
      {
        if (GetAdditionalBlacklistArrayAddresses.Where(y =>
        {
          return Equals(y.AxisId, x.ParameterIdentifier.ParameterAddress.AxisId)
          && Equals(y.Id, x.ParameterIdentifier.ParameterAddress.Id)
          && Equals(y.Indexer, x.ParameterIdentifier.ParameterAddress.Indexer);
        }).Count() == 0)
        {
          return true;
        }

        return false;
      })
      .ToList();

      // GetDataList may return null; the null then passes through the filter above, and there is
      // nothing to bound.
      if (possiblePositionParameters == null)
      {
        return;
      }

      // Issue reporting is switched off while bounds are changed, so that many bound updates raise
      // no issues midway. Enable is called with the same token at the end; an exception in between
      // would leave reporting disabled.
      DisableStateToken dst = new DisableStateToken();
      Logic?.DataIssueManager?.DisableIssueReporting(dst);
      // With no axis, no enable parameter, or limits switched off, every candidate loses both
      // extra bounds, so stale limits never stay in place.
      if (ElectricDriveComponents?.AxisConfigurationContainer?.Axis == null || softwareLimitsEnabledParameter == null || !softwareLimitsEnabledParameter.GetAs<bool>())
      {
        foreach (var positionParameter in possiblePositionParameters)
        {
          positionParameter.RemoveAdditionalMinimum();
          positionParameter.RemoveAdditionalMaximum();
        }
      }
      else
      {
        IToolParameter negativeSoftwareLimit = GetInputToolParameter(NegativeSoftwareLimitParameterAddress);
        IToolParameter positiveSoftwareLimit = GetInputToolParameter(PositiveSoftwareLimitParameterAddress);

        foreach (var positionParameter in possiblePositionParameters)
        {
          // The unit definition is set before the bounds, so the limit values are taken in the
          // unit of the positive limit; the negative limit is assumed to use the same unit.
          positionParameter.SetAdditionalExtremaPhysicalUnitDefinitionWithCalculation(positiveSoftwareLimit.SelectedPhysicalUnitDefinition);

          if (CanSetAdditionalMaximumTo(positionParameter, positiveSoftwareLimit.ObjectValue))
          {
            positionParameter.SetAdditionalMaximumToValueOf(positiveSoftwareLimit);
          }
          else
          {
            positionParameter.RemoveAdditionalMaximum();
          }

          if (CanSetAdditionalMinimumTo(positionParameter, negativeSoftwareLimit.ObjectValue))
          {
            positionParameter.SetAdditionalMinimumToValueOf(negativeSoftwareLimit);
          }
          else
          {
            positionParameter.RemoveAdditionalMinimum();
          }
        }
      }
      Logic?.DataIssueManager?.EnableIssueReporting(dst);
    }


    /// <inheritdoc/>
    protected override bool CanSetAdditionalMaximumAdditionalCondition(IToolParameter toolParameter, object objectValue)
    {
      // A maximum is accepted only if it is not below the parameter's default, so the default
      // stays reachable. ConvertTo returns the number in Key and success in Value; if either value
      // cannot be converted, the check passes. Example: default 0, positive limit -500 gives
      // false, and the additional maximum is removed.
      object defaultValue = toolParameter.ObjectDefault;
      if (defaultValue != null && defaultValue.ConvertTo<double>().Value)
      {
        if (objectValue.ConvertTo<double>().Value)
        {
          return objectValue.ConvertTo<double>().Key >= defaultValue.ConvertTo<double>().Key;
        }
      }

      return true;
    }

    /// <inheritdoc/>
    protected override bool CanSetAdditionalMinimumAdditonalCondition(IToolParameter toolParameter, object objectValue)
    {
      // Mirror of the maximum check: a minimum is accepted only if it does not exceed the default.
      // Example: default 0, negative limit 200 gives false, and the additional minimum is removed.
      object defaultValue = toolParameter.ObjectDefault;
      if (defaultValue != null && defaultValue.ConvertTo<double>().Value)
      {
        if (objectValue.ConvertTo<double>().Value)
        {
          return objectValue.ConvertTo<double>().Key <= defaultValue.ConvertTo<double>().Key;
        }
      }

      return true;
    }
  }
}
